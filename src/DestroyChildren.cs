using UnityEngine;

public class DestroyChildren : MonoBehaviour
{


   

    public void DestroyClones()
    {
        int total = transform.childCount; // gettin count

        // Stops at index 1, so child 0 is always kept. With zero or one child, nothing is
        // destroyed.
        for(int index= total-1;index>0 ; index--)  //destroy all children but the first
        {   
            
            // Destroy is deferred to the end of the frame, so childCount stays unchanged during
            // this loop.
            Destroy(transform.GetChild(index).gameObject); 
        }
    }
}
