using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RecycleOnDelay : MonoBehaviour
{
     public float seconds;


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Example());
    }

   /// <summary>
   /// Waits once for `seconds` of scaled time, then recycles this object.
   /// </summary>
   IEnumerator Example()
    {
        yield return new WaitForSeconds(seconds);
        this.gameObject.Recycle();
        
    }

}
