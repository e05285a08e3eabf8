/*
 * On hitting a "Bottle" object, deactivates it, spawns destroyedVersion at this object's pose, and
 * plays a click.
 */
using UnityEngine;

public class ColliderTestBottle : MonoBehaviour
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
            col.gameObject.SetActive(false);
            // Unlike in NowExplode, the spawned copy is left without a parent.
            Instantiate(destroyedVersion,transform.position,transform.rotation) ;
           GetComponent<AudioSource>().PlayOneShot(Cick1);
        }
    }
}
