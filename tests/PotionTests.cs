/*
 * Drives potions through Scene's helpers: one test stages hits among potions, a wall and a
 * Player-tagged object, and the other checks a ghost's start color and when objects vanish.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class PotionTests
{
    [Fact]
    public void CollisionsFollowEachPotionsRules()
    {
        GameObject ghost = Place<GhostPotionScript>(), cluster = Place<ClusterPotionScript>(), wall = Place<MonoBehaviour>(), player = Place<MonoBehaviour>("Player");
        cluster.transform.position = new(1, 2, 0);
        Hit(ghost, cluster);
        Hit(cluster, ghost);
        Assert.True(ghost && cluster);
        Random.seed = 0;
        Hit(cluster, wall);
        // Keeps live objects at the cluster's position; destroyed ones fail the implicit bool.
        var children = GameObject.sceneObjects.FindAll(child => child.transform.position == cluster.transform.position && child);
        Hit(children[0], wall);
        Assert.True(!cluster && children[0]);
        Assert.Equal(5, children.Select(child => child.GetComponent<Rigidbody2D>().velocity).Distinct().Count(velocity => velocity.Length() > 1));
        Hit(ghost, player);
        Hit(children[0], player);
        Assert.False(ghost || children[0]);
    }

    [Fact]
    public void GhostAndChildFadeOut()
    {
        GameObject ghost = Place<GhostPotionScript>(), child = Place<ClusterChildrenPotionScript>();
        ghost.GetComponent<SpriteRenderer>().color = new(1, 2, 3, 4);
        ghost.SendMessage("Start");
        Assert.Equal(new Color(1, 2, 3, 0.5f), ghost.GetComponent<SpriteRenderer>().color);
        // After t ticks the child must live through 124 and be gone by 127, and the ghost must
        // live through 499 and be gone by 502.
        for (int tick = 0; tick <= 502; tick++, Tick())
        { Assert.True((tick > 124 || child) && (tick < 127 || !child) && (tick > 499 || ghost) && (tick < 502 || !ghost)); }
    }
}
