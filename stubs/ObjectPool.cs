// Stand-in for the object-pool script: nothing in the game takes objects from a pool, so recycling
// takes the object out of play.
using UnityEngine;

public static class ObjectPool
{
    public static void Recycle(this GameObject obj) { Object.Destroy(obj); }
}
