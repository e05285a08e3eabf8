#pragma warning disable 0414
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FlickThrowTouch : MonoBehaviour
{
	public GameObject Ball;
	public GameObject spawnPos_ball;
	public Transform SpwanPoint;

	private Vector2 StartTouch;
	private Vector2 EndTouch;
	public float MinSwipDist;
	private float FlickerLength;
	private float FlickTimer = 1f;

	private float BallVelocity;
	private float BallSpeed;
	public float MaxBallSpeed;
	private bool GainSpeed;

	private Vector3 angle;

	public AudioClip Cick;
	private float volL;
	public Button RRst;

	public GameObject stickObj;
	public Animator stickanim;
	private Transform stickAngle;

	//to input from the top of the canvas in function screen2world
	private Vector2 addTouch=new Vector2(0, 0);

	//target is moved to where the touch ended
	public GameObject target;

	// Use this for initialization
	void Start()
	{
		stickanim = stickObj.GetComponent<Animator>();
	}


	// Update is called once per frame
	void Update()
	{
		//for finger touch
		if (Input.touchCount > 0)
		{
			// Only the first touch is read. Other fingers are ignored.
			Touch touch = Input.touches[0];

			if (touch.phase == TouchPhase.Began)
			{
				StartTouch = touch.position;
				//solution2 of fire at wrong location
				StartTouch = StartTouch + addTouch;

				GainSpeed = true;
				FlickTimer = 1f;

				stickanim.Play("stickToDisplayAnim");

			}
			else if (touch.phase == TouchPhase.Ended)
			{   
				stickanim.Play("stickToDisplayAnimFire");
				// Measured from the raw end position, before addTouch is applied to EndTouch.
				float swipeLength = (touch.position - StartTouch).magnitude;

				// Short swipes only play the stick animation and throw nothing.
				if (swipeLength > MinSwipDist) //swipe long enough to throw
				{
					GameObject Ballz = Instantiate(Ball, SpwanPoint.position, Quaternion.identity);
					Ballz.transform.parent = spawnPos_ball.transform;
					
					GainSpeed = false;
					EndTouch = touch.position;
					//solution2 of fire at wrong location
					EndTouch = EndTouch + addTouch;

					Speeds();
					MoveAngle();

					
					// BallSpeed is negative here, so the force points opposite to the world point
					// from MoveAngle.
					Ballz.GetComponent<Rigidbody>().AddForce(new Vector3(angle.x * BallSpeed, angle.y * BallSpeed, angle.z * BallSpeed));
					//below is to add randomness in sound
					volL = Random.Range(0.8f, 1.0f);
					GetComponent<AudioSource>().volume = volL;
					GetComponent<AudioSource>().PlayOneShot(Cick);
					

				}
			}


			if (GainSpeed)
			{
				// While the touch is held, the timer grows 20 per second and raises the speed that
				// Speeds computes.
				FlickTimer = FlickTimer + Time.deltaTime * 20;
			}
		}
		//move the target
		target.transform.position=new Vector2(EndTouch.x,EndTouch.y);

	}
	


	void Speeds()
	{

		FlickerLength = 90;


		if (FlickTimer > 0)
		{
			// FlickTimer 1 gives 90/89 ≈ 1.011. FlickTimer 45 gives 90/45 = 2.
			BallVelocity = FlickerLength / (FlickerLength - FlickTimer);
		}

		BallSpeed = BallVelocity * 25;
		// Scales by -0.7, flipping the sign. For example, 1.011 × 25 ≈ 25.3 becomes ≈ -17.7.
		BallSpeed = BallSpeed - (BallSpeed * 1.7f);
		// Caps the magnitude at MaxBallSpeed, also for a hold that takes FlickTimer to 90 or past it,
		// where the division above gives no speed or a positive one. The sign stays negative.
		if (BallSpeed <= -MaxBallSpeed || FlickTimer >= FlickerLength)
		{
			BallSpeed = -MaxBallSpeed;
		}

		// Reset so the next throw starts from a held time of 1.
		FlickTimer = 1f;
	}

	void MoveAngle()
	{
		// Shifts the point 150 pixels up and sets depth to nearClipPlane minus 150. Requires a
		// Camera on this object.
		angle = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(EndTouch.x, EndTouch.y+150, GetComponent<Camera>().nearClipPlane-150));
	}
}
