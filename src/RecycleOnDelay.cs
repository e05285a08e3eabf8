using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RecycleOnDelay : MonoBehaviour
{
     public float seconds;


    // OnEnable is called each time the object is enabled, also when the pool spawns it again
    void OnEnable()
    {
        StartCoroutine(Example());
    }

   /// <summary>
   /// Waits for `seconds` of scaled time, then recycles this object.
   /// </summary>
   IEnumerator Example()
    {
        yield return new WaitForSeconds(seconds);
        this.gameObject.Recycle();
        
    }

}
