using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Reacts only to objects tagged "Stick". Each hit starts the first particle system and queues
/// three sounds.
/// </summary>
public class Col_fireworks : MonoBehaviour
{
    public ParticleSystem[] particleSys;

     public AudioClip Cick;

    // Start is called before the first frame update
    void Start()
    {
        // Stops the first system at start, so it only plays once a stick hits.
        particleSys[0].Stop();  // to stop from starting automatically
    }

     void OnCollisionEnter(Collision col) 
     {
         // to flickering sticker

         if (col.gameObject.tag=="Stick")
         {
             particleSys[0].Play();//for fire and flickering
             
             // Sounds play at 1.5, 4 and 5 seconds after the hit. Repeated hits queue further sets
             // that overlap.
             Invoke("PlaySoundNow",1.5f); // to play the sound after 1.5 sec
             Invoke("PlaySoundNow",4f);
             Invoke("PlaySoundNow",5f);
         }
     }
     void PlaySoundNow()
     {
         // Needs an AudioSource on this same object.
         GetComponent<AudioSource>().PlayOneShot(Cick);
     }
     
}
