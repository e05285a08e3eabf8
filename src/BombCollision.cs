/*
 * Hides any object tagged "BombCol" that enters this trigger, and logs each such entry.
 */
using UnityEngine;

public class BombCollision : MonoBehaviour
{

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "BombCol")
        {
            col.gameObject.SetActive(false);
            Debug.Log("BombCol entered");
        }
    }
   
}
