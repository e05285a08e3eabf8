/*
 * Reactivates every inactive object in Bottles when ResetThisBottle is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetBottles : MonoBehaviour {
	public GameObject[] Bottles;

	public void ResetThisBottle(){

		foreach (GameObject item in Bottles)
		{
			if(item.activeSelf==false){
				item.SetActive(true);
			}
		}
	}
}
