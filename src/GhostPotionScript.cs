/*
 * Shows the ghost potion at half opacity and removes it through Die on contact with a
 * Player-tagged object or after 10 seconds of fixed steps. Other colliders it touches are set to
 * ignore it from then on.
 */
using UnityEngine;

public class GhostPotionScript : PotionScript
{
    private float currentLifetime;
    private float totalLifetime = 10f;

    void Start()
    {
        Color imageColor = gameObject.GetComponent<SpriteRenderer>().color;
        // Only alpha changes, so the sprite keeps its existing red, green and blue.
        gameObject.GetComponent<SpriteRenderer>().color = new Color(imageColor.r, imageColor.g, imageColor.b, 0.5f);
    }
    void FixedUpdate()
    {
        Timer();
        
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        { Die(); }
        else
        {
            // This contact has already been resolved, so ignoring the pair only affects later
            // contacts with that collider.
            Physics2D.IgnoreCollision(col.collider, GetComponent<Collider2D>());
            Debug.Log(Physics2D.GetIgnoreCollision(col.collider, GetComponent<Collider2D>()));
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        { }
        else
        {
            // A trigger overlap also marks the pair as ignored, using the first Collider2D on the
            // other object, which may not be the collider that fired.
            Physics2D.IgnoreCollision(col.gameObject.GetComponent<Collider2D>(), GetComponent<Collider2D>(), true);
        }
    }

    private void Timer()
    {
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
