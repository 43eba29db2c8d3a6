/*
 * Keeps one SaveState for the whole game: the first instance survives scene loads and reads its
 * state from the PlayerPrefs key "save", while any later instance destroys itself.
 */
using UnityEngine;

public class SaveManager : MonoBehaviour {

    public SaveState state;
    public static SaveManager Instance { get; set; }

    void Awake()
    {
        // A second copy is removed before it can replace Instance or reload the state.
        if (Instance != null) { Destroy(gameObject); return; }
        DontDestroyOnLoad(gameObject);
        Instance = this;
        Load();

        Debug.Log(Helper.Serialize(state));
    }

    public void Save()
    {
        PlayerPrefs.SetString("save", Helper.Serialize(state));
    }

    public void Load()
    {
        if(PlayerPrefs.HasKey("save"))
        {
            state = Helper.Deserialize<SaveState> (PlayerPrefs.GetString("save"));
        }
        else
        {
            // With no stored key, a default state is created and written at once, so HasKey
            // succeeds on the next Load.
            state = new SaveState();
            Save();
            Debug.Log("No save file found, creating new one");
        }
    }

    public void ResetSave()
    {
        // Only the stored key is removed; the state in memory stays as it is until Load runs
        // again.
        PlayerPrefs.DeleteKey("save");
    }

}
