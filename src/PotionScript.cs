/*
 * A base script whose Die destroys its own object.
 */
using UnityEngine;

public class PotionScript : MonoBehaviour
{
    protected void Die()
    {
        Destroy(gameObject);
    }
}
