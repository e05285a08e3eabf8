/*
 * Turns this object by dragging the first touch: while it moves, its pixel delta, scaled by
 * sensitivity and frame time, is added to the local Euler angles, with x drag turning about y and
 * y drag about x.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Touch Look")]
public class TouchLookAt : MonoBehaviour {


    public bool invertX, invertY;

    public float sensitivityX = 5.0f;
    public float sensitivityY = 5.0f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touches.Length > 0)
        {
            if (Input.touches[0].phase == TouchPhase.Moved)
            {
                Vector2 dt = Input.touches[0].deltaPosition;

                float camMovement_x = dt.x * sensitivityX * Time.deltaTime;
                // Without inversion the sign flips, e.g. dt.x 10, sensitivity 5 and 0.02 s give -1
                // degree.
                camMovement_x = invertX ? camMovement_x : camMovement_x*-1;
                float camMovement_y = dt.y * sensitivityY * Time.deltaTime;
                camMovement_y = invertY ? camMovement_y : camMovement_y * -1;

                transform.localEulerAngles += new Vector3(camMovement_y, camMovement_x, 0);
            }
        }
	}
}
