using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds no movement or logic.
/// </summary>
public class HBlueMove : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
