/*
 * Counts effectDuration down from each enable. On the frame the count reaches zero, it stops the
 * ParticleSystem and its children and disables any CFX_Demo_Translate on the object.
 */
using UnityEngine;

[RequireComponent (typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
    public float effectDuration = 2.5f;

    private float timeLeft;

    void OnEnable ()
    {
        timeLeft = effectDuration;
    }

    void Update() {
        // After reaching zero the block is skipped, so the stop runs once per enable. A duration
        // of zero or less never triggers it.
        if (timeLeft > 0) {
            timeLeft -= Time.deltaTime;

            if (timeLeft <= 0) {
                GetComponent<ParticleSystem>().Stop(true);
                CFX_Demo_Translate tr = gameObject.GetComponent<CFX_Demo_Translate>();
                if (tr != null) {
                    tr.enabled = false;
                }
            }
        }
    }
}
