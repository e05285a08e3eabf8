/*
 * Deactivates any "Bottle" object this collides with and plays a click. It also spawns
 * destroyedVersion at this object's position and rotation, parented to BottlePosContain.
 */
using UnityEngine;

public class NowExplode : MonoBehaviour
{   
     public GameObject BottlePosContain;
    private Rigidbody rgd;
    public GameObject destroyedVersion;
    public AudioClip Cick1;

    // Start is called before the first frame update
    void Start()
    {
        rgd = gameObject.GetComponent<Rigidbody>();
        
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.transform.tag == "Bottle")
        {
            // Deactivated rather than destroyed, so the bottle object still exists afterwards.
            col.gameObject.SetActive(false);
            GameObject newDestroyedVersion= Instantiate(destroyedVersion,transform.position,transform.rotation) ;
            newDestroyedVersion.transform.SetParent(BottlePosContain.transform);
            GetComponent<AudioSource>().PlayOneShot(Cick1);
        }
    }
}
