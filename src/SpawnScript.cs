using UnityEngine;

public class SpawnScript : MonoBehaviour
{
	public GameObject trash;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Only the first touch counts, and only in its Began phase, so one press spawns one trash
		// object at that world point.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			Vector2 touchPos = Camera.main.ScreenToWorldPoint(touch.position);

			switch (touch.phase)
			{
				case TouchPhase.Began:
					Instantiate(trash, touchPos, Quaternion.identity);
					break;
			}
			Debug.Log("touch works");
		}
	}
}
