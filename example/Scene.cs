/*
 * Runs potion scripts by hand in place of the engine loop. Prefab builds a template outside the
 * scene list, and Place clones it through Instantiate, which registers the clone and sends Awake
 * and Start. Hit gives one side a collision, and Tick advances every live object by one fixed
 * step.
 */
using UnityEngine;

public static class Scene
{
    public static GameObject Prefab<T>(string tag = null) where T : MonoBehaviour, new()
    {
        GameObject prefab = new() { tag = tag };
        prefab.AddComponent<T>();
        prefab.AddComponent<Collider2D>();
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<SpriteRenderer>();
        return prefab;
    }

    public static GameObject Place<T>(string tag = null) where T : MonoBehaviour, new() => Object.Instantiate(Prefab<T>(tag));

    /// <summary>
    /// Runs before Scene is first used, so the GlobalPrefabs object holds the child template before
    /// anything is placed.
    /// </summary>
    static Scene() => Place<GlobalPrefabs>().GetComponent<GlobalPrefabs>().potionPrefabClusterChild = Prefab<ClusterChildrenPotionScript>();

    public static void Hit(GameObject body, GameObject other)
    {
        // Only body receives the message, and a pair ignored in either order gets none.
        if (!Physics2D.GetIgnoreCollision(body.GetComponent<Collider2D>(), other.GetComponent<Collider2D>()))
        { body.SendMessage("OnCollisionEnter2D", new Collision2D(other.GetComponent<Collider2D>())); }
    }

    public static void Tick()
    {
        // Iterates over a copy, because placing objects during FixedUpdate changes the list.
        foreach (GameObject sceneObject in GameObject.sceneObjects.ToArray())
        {
            if (sceneObject)
            { sceneObject.SendMessage("FixedUpdate"); }
            // Checked again after FixedUpdate so that an object destroyed this tick is dropped;
            // Remove succeeds only once, so each object is logged once.
            if (!sceneObject && GameObject.sceneObjects.Remove(sceneObject))
            { Debug.Log($"{Time.fixedTime:0.00} s: {sceneObject.GetComponent<PotionScript>()} gone, velocity {sceneObject.GetComponent<Rigidbody2D>().velocity}"); }
        }
        Time.fixedTime += Time.fixedDeltaTime;
    }

    public static void Main()
    {
        GameObject ghost = Place<GhostPotionScript>(), cluster = Place<ClusterPotionScript>(), wall = Place<MonoBehaviour>();
        Debug.Log(ghost.GetComponent<SpriteRenderer>().color);
        Hit(ghost, wall);
        Hit(ghost, wall);
        Hit(cluster, wall);
        // The object added most recently, which may be one spawned by the cluster's hit.
        Hit(GameObject.sceneObjects[^1], Place<MonoBehaviour>("Player"));
        // At 0.02 s a step this takes about 600 ticks.
        while (Time.fixedTime < 12)
        { Tick(); }
    }
}
