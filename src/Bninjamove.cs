/*
 * Sinks the object 0.01 units per physics step until it is 1.1 units below actuY. It then plays
 * the teleport animation. Once animator layer 0 reports the walk state, it jumps to a random x in
 * [-2.5, 2.5] and lowers actuY by 1.1, so the next drop is measured from the new height.
 */
using UnityEngine;

public class Bninjamove : MonoBehaviour
{

    private float horizontal;
    private float speed = 0.01f;

    private Animator Animator;

    private float actuY;

    private Vector2 ninjaSpeed;

    void Start()
    {
        Animator = GetComponent<Animator>();

        actuY = transform.position.y;
    }


    void FixedUpdate()
    {
        
            if (transform.position.y < actuY - 1.1f)
            {   
            
                Animator.Play("WhiteNinjaTeleport");
                transform.position = new Vector2(transform.position.x, transform.position.y);


                // Until the walk state is reported, neither branch changes the position, so the
                // object waits in place.
                if (Animator.GetCurrentAnimatorStateInfo(0).IsName("WhiteNinjaWalk"))
                {
                    horizontal = Random.Range(-2.5f, 2.5f);
                    transform.position = new Vector2(horizontal, transform.position.y);

                    actuY -= 1.1f;               
                }
            }

            else
            {
                transform.position = (new Vector2(transform.position.x, transform.position.y - speed));
            }

    }
}
