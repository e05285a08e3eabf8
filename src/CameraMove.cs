using UnityEngine;

public class CameraMove : MonoBehaviour
{   public Transform target;
    /// <summary>
    /// Static and shared. It starts at 0, so the camera stays put until something raises it.
    /// </summary>
    public static float cam_speed = 0;
    private Vector3 tempPos;

    // Start is called before the first frame update
    void Start()
    {
       tempPos = transform.position;
    }

    // Update is called once per frame
    void Update()
    { 
       float step = cam_speed * Time.deltaTime; // velocity/second-> cam_speed unit per second
       // MoveTowards never overshoots the target. For example, at 4 units per second and 60 fps,
       // each step is about 0.067 units.
       transform.position=Vector3.MoveTowards(transform.position,target.position,step);
    }

    public void RetryCam()//for retry 
    {    
        gameObject.transform.position = tempPos; //to brin cam to start position
        cam_speed = 0f;//to stop camera moving
    }
}
