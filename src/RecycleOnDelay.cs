using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RecycleOnDelay : MonoBehaviour
{
     public float seconds;


    // OnEnable is called each time the object is enabled, also when the pool spawns it again
    void OnEnable()
    {
        StartCoroutine(RecycleAfterDelay());
    }

   /// <summary>
   /// Waits for `seconds` of scaled time, then recycles this object.
   /// </summary>
   IEnumerator RecycleAfterDelay()
    {
        yield return new WaitForSeconds(seconds);
        this.gameObject.Recycle();
        
    }

}
