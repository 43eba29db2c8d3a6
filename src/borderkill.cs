using UnityEngine;

public class borderkill : MonoBehaviour
{
    public uiManager ui;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// A Player object touching this border is removed and ShurikenUp is called.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            Destroy(col.gameObject);
            ui.ShurikenUp();
        }
    }
}
