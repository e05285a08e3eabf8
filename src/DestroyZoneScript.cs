/*
 * Destroys the object of any 2D collider entering this trigger, with no tag check.
 */
using UnityEngine;

public class DestroyZoneScript : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D col)
	{
	Destroy(col.gameObject);
	}
}
