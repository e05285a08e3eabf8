/*
 * Each time the first touch lifts, lowers Blast's shared jaal_speed by 0.5 while it is above 1,
 * then prints the camera speed and jaal_speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchControl : MonoBehaviour
{
	 private Vector2 StartTouch;
	private Vector2 EndTouch;

	public AudioClip Cick;

	public GameObject trash;

	public Transform Container;
	private float JaalSpeedDown = 0.5f;

	// Update is called once per frame
	void Update()
	{   
		if(Input.touchCount > 0) //for finger touch
        {
            Touch touch = Input.touches[0];

            if(touch.phase == TouchPhase.Began)
            {
                
                
            }
            else if(touch.phase == TouchPhase.Ended )
            {
				// Checked before subtracting, so from 10 it steps 9.5, 9.0 and so on down to 1.0,
				// then stops.
				if(Blast.jaal_speed>1f)
				{   
					Blast.jaal_speed -=JaalSpeedDown;
				}
                
				print(CameraMove.cam_speed);
				
				print(Blast.jaal_speed);

            }


        }

	}
}
