/*
 * Holds the cluster child template; Awake publishes the most recently awakened instance
 * statically.
 */
using UnityEngine;

public class GlobalPrefabs : MonoBehaviour
{
    public static GlobalPrefabs instance;
    public GameObject potionPrefabClusterChild;

    void Awake()
    {
        instance = this;
    }

    public GameObject GetPotionPrefabClusterChild()
    {
        return potionPrefabClusterChild;
    }
}
