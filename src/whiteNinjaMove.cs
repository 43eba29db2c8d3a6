/*
 * Makes a ninja repeatedly teleport to the other side of the centre line and walk down. Its
 * behaviour each physics step follows the animator's current state. While the ninja is invisible
 * or in transition its tag is Wenemy, and while walking it is Enemy.
 */
using UnityEngine;

public class whiteNinjaMove : MonoBehaviour
{
    float speed = 0.05f;
    float horizontal;
    private Animator Animator;
    Vector2 ninjaSpeed;
    float delayTimer = 2.3f;
    float timer;

    void Start()
    {

        Animator = GetComponent<Animator>();

    }
    void FixedUpdate()
    {

        // timer starts at 0, so the first step already starts a teleport.
        timer -= Time.deltaTime; // timer is decrement by time;

        if (timer <= 0) 
        {
            Animator.Play("WhiteNinjaTeleport");


            // A new x is picked and the timer reset only once the animator reports the teleport
            // state. Until then, Play is called again on each step.
            if (Animator.GetCurrentAnimatorStateInfo(0).IsName("WhiteNinjaTeleport"))
            {
                transform.position = new Vector2(transform.position.x, transform.position.y);

                // The new x is on the opposite side. For example, x = 1.2 picks a value in [-2.5,
                // -0.1], and x = -0.7 picks one in [0.1, 2.5].
                if (this.transform.position.x >= 0)
                {
                    horizontal = Random.Range(-2.5f, -0.1f);

                }
                if (this.transform.position.x < 0)
                {
                    horizontal = Random.Range(0.1f, 2.5f);
                }

                timer = delayTimer; // timer is set back to delayTimer

            }
        }
        if (Animator.GetCurrentAnimatorStateInfo(0).IsName("whiteNinjainvisible"))
        {
            // Setting a component's tag changes the tag of the whole GameObject.
            GetComponent<Collider2D>().tag = "Wenemy";
           transform.position = new Vector2(transform.position.x, transform.position.y);
           
        }
        if (Animator.GetCurrentAnimatorStateInfo(0).IsName("whiteNinjaTransition"))
        {
            GetComponent<Collider2D>().tag = "Wenemy"; 
            // Snaps to the chosen x while keeping y. Before the first pick, horizontal is 0.
            transform.position = new Vector2(horizontal, transform.position.y);
        }
        if (Animator.GetCurrentAnimatorStateInfo(0).IsName("WhiteNinjaWalk"))
        {
            GetComponent<Collider2D>().tag = "Enemy";
            // Moves down 0.05 units on each physics step, holding the chosen x.
            transform.position = new Vector2(horizontal, transform.position.y - speed);
            
        }

    }
}
