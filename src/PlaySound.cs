/*
 * Plays Cick through the AudioSource at a random volume of 0.8 to 1 on each frame while the
 * particle system's time is at most 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class PlaySound : MonoBehaviour {

	private ParticleSystem partForSound;
	public AudioClip Cick;
	private float volL;
	// Use this for initialization
	void Start () {
		partForSound=gameObject.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
		if(partForSound.time<=2f){
			 PlaySoundNow();
		}
	}

	void PlaySoundNow(){
		volL=UnityEngine.Random.Range(0.8f,1f);
		GetComponent<AudioSource>().volume=volL;
		GetComponent<AudioSource>().PlayOneShot(Cick);
	}
}
