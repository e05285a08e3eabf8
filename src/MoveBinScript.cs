/*
 * Moves a Rigidbody2D back and forth along x at 5 units per second, reversing once x passes 7 or
 * -7.
 */
using UnityEngine;

public class MoveBinScript : MonoBehaviour
{
	private Rigidbody2D rb;
	private bool movingRight=true;
	// Use this for initialization
	void Start()
	{
		rb=GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update()
	{
		// Direction flips here in Update, while velocity is applied in FixedUpdate.
		if(transform.position.x>7f){
			movingRight=false;
		}
		if(transform.position.x<-7f){
			movingRight=true;
		}
	}

	void FixedUpdate() {
		
		if(movingRight){
			moveRight();
		}else{
		moveLeft();
		}
	}

	void moveRight(){
		rb.velocity=new Vector2(5,0);
	}

	void moveLeft(){
		rb.velocity=new Vector2(-5,0);
	}
}
