/*
 * Removes a cluster child potion through Die when it hits an object tagged Player, or once 2.5
 * seconds of fixed-step time have accumulated.
 */
using UnityEngine;

public class ClusterChildrenPotionScript : PotionScript
{
    private float currentLifetime = 0;
    private float totalLifetime = 2.5f;

    // Start is called before the first frame update
    void Start()
    {
    }

    #region Physics
    void FixedUpdate()
    {
        RollTimer();
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        { Die(); }
    }
    #endregion

    private void RollTimer()
    {
        // Time is added per physics step, so the lifetime follows simulated time, not rendered
        // frames.
        if(currentLifetime < totalLifetime)
        {
            currentLifetime += Time.fixedDeltaTime;
        }
        else
        {
            Die();
        }
    }
}
