// The host's part: starts the game in menuScene and reads one command a line, in frames of 0.02 s.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Length of every simulated frame in seconds; Wait turns a duration into a whole number of
    /// these.
    /// </summary>
    public const float Frame = 0.02f;

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("menuScene");
        // Two frames pass before the first report, so the menu is both built and started.
        Wait(2 * Frame);
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") return;
            // A click that succeeds, or one with no name or extra words, falls through the whole
            // chain, and the last test keeps it from printing the usage. Any other unknown word,
            // or a wait without its value, prints the usage.
            if (words[0] == "wait" && words.Length == 2) Wait(Number(words[1]));
            else if (words[0] == "swipe" && words.Length >= 3) Swipe(Number(words[1]), Number(words[2]), words.Length > 3 ? Number(words[3]) : 0.2f);
            else if (words[0] == "click" && words.Length == 2 && !Click(words[1])) Console.WriteLine("no button " + words[1] + " is shown");
            else if (words[0] == "look")
                foreach (GameObject g in Object.FindObjectsOfType<GameObject>())
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00} {3:0.00}", g.name, g.tag, g.transform.position.x, g.transform.position.y));
            else if (words[0] != "click") Console.WriteLine("commands: wait S | swipe DX DY [S] | click NAME | look | quit");
            Show();
        }
    }

    static float Number(string word)
    {
        // Invariant culture, so a decimal point is read the same whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    public static void Wait(float seconds)
    {
        // Rounds to the nearest frame count: 0.1 s runs 5 frames, while anything under 0.01 s, or
        // negative, runs none.
        for (int frames = (int)Math.Round(seconds / Frame); frames > 0; frames--) Engine.RunFrame(Frame);
    }

    // Presses mid-screen, holds, and releases dx, dy pixels away (y up).
    public static void Swipe(float dx, float dy, float seconds = 0.2f)
    {
        Vector3 start = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        Input.Press(start);
        // The press frame counts toward the hold. The default 0.2 s gives this frame plus
        // Wait(0.18), which is nine more, so the release comes ten frames after the press. One
        // more frame then lets the scripts see the release.
        Engine.RunFrame(Frame);
        Wait(seconds - Frame);
        Input.Release(start + new Vector3(dx, dy, 0));
        Engine.RunFrame(Frame);
    }

    // Clicks a shown button, then runs a frame for a scene load and one for the new scene's Starts.
    public static bool Click(string name)
    {
        // Found by GameObject name among active objects only, so a button whose object is switched
        // off cannot be clicked.
        Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name);
        if (button == null) return false;
        button.onClick.Invoke();
        Wait(2 * Frame);
        return true;
    }

    static void Show()
    {
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        // Empty texts are dropped, so labels that no script has written yet don't clutter the
        // line.
        Console.WriteLine("texts: " + string.Join(" | ", Object.FindObjectsOfType<Text>().Select(t => t.text).Where(t => t != "")));
        Console.WriteLine("buttons: " + string.Join(", ", Object.FindObjectsOfType<Button>().Select(b => b.gameObject.name)));
    }
}
