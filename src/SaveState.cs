/// <summary>
/// Holds the saved highscore and shuriken count, both starting at zero.
/// </summary>
[System.Serializable]
public class SaveState {
    public int highscore = 0;
    public int shuriken = 0;
}
