/*
 * On any collision, a cluster potion creates clusterCount child potions at its own position,
 * pushes each one with an impulse in a random direction, and then removes itself through Die.
 */
using UnityEngine;

public class ClusterPotionScript : PotionScript
{

    [SerializeField]
    private int clusterCount = 5;
    [SerializeField]
    private float clusterSpeed = 10;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject)
        {
            SpawnChildrenPotions();

        }
    }
    private void SpawnChildrenPotions()
    { 
        for (int i = 0; i < clusterCount; i++)
        {
            Debug.Log(i);
            // Each axis is drawn from -1 to 1 and the vector is not normalized, so impulse
            // strength ranges from 0 to about 1.41 times clusterSpeed.
            Vector3 direction = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0);
            GameObject child = GlobalPrefabs.instance.GetPotionPrefabClusterChild();

            child = Instantiate(child);
            // Each child is placed where this potion is, not where the prefab was.
            child.transform.position = gameObject.transform.position;

            child.GetComponent<Rigidbody2D>().AddForce(direction * clusterSpeed, ForceMode2D.Impulse);
        }
        Die();
    }

}
