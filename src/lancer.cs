using UnityEngine;

public class lancer : MonoBehaviour {
   
    public float RotationSpeed = 10f;
    [Range(0.05f, 1f)] public float throwForce = 0.5f;
    Vector2 startPos;
    Vector2 endPos;
    Vector2 direction;
    float touchTimeStart, touchTimeFinish, timeInterval;

    // Update is called once per frame
    void Update () {
        // This overload takes an axis and an angle, turning RotationSpeed degrees per frame about
        // z.
        transform.Rotate(Vector3.forward * Time.deltaTime, RotationSpeed);

        if (Input.GetMouseButtonDown(0))
        {
            touchTimeStart = Time.time;
            startPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }

        if (Input.GetMouseButtonUp(0))
        {
            touchTimeFinish = Time.time;

            timeInterval = touchTimeFinish - touchTimeStart;

            endPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            direction = startPos - endPos;

            // Force is drag distance over press time, in screen pixels per second. A 300 px drag
            // in 0.5 s with throwForce 0.5 gives 600 × 0.5 × 1.8 = 540. Press and release in one
            // frame make the interval zero and throw nothing.
            if (timeInterval > 0) GetComponent<Rigidbody2D>().AddForce(-direction / timeInterval * throwForce * 1.8f);
        }
        
    }
}
