/*
 * Moves a spawned enemy sideways by a fixed step each frame and destroys it once it leaves the
 * play area. A direction of 1 moves toward negative x and 2 toward positive x. Start chooses the
 * direction from the side it spawned on and passes the chosen level to the child Animator as
 * EnemyType.
 */
using UnityEngine;

public class BirdMove : MonoBehaviour {

	public int direction;
	
	public float speed;

	// Use this for initialization
	void Start () {
	
		// Enemies right of x = 0 fly left. The others fly right and are mirrored by setting scale
		// x to -1.
		if(transform.position.x > 0) {
		
			direction = 1;
			
		}
		
		else {
		
			direction = 2;
			
			Vector3 flip = transform.localScale;
			flip.x = -1.0f;
			
			transform.localScale = flip;
			
		}
		
		GetComponentInChildren<Animator>().SetInteger("EnemyType" , GameObject.Find("GameManager").GetComponent<LevelManagerScript>().chosenLevel);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		Move();
		
		CheckPosition();
	
	}
	
	/// <summary>
	/// speed is added once per frame, not scaled by time, so the pace changes with frame rate.
	/// </summary>
	void Move(){
	
		Vector3 finalBirdPosition;
	
		finalBirdPosition = transform.position;
	
		if(direction == 1) {
		
			finalBirdPosition.x -= speed;
			
		}
		if(direction == 2) {
		
			finalBirdPosition.x += speed;
			
		}
		
		transform.position = finalBirdPosition;
	
	}
	
	void CheckPosition(){
	
		// The enemy is destroyed past ±11 on x, or when it is more than 11 units below the camera.
		if(transform.position.x > 11f || transform.position.x < -11f) {
		
			Destroy(gameObject);
			
		}
		
		if(Camera.main.transform.position.y - transform.position.y > 11f) {
			
			Destroy(gameObject);
			
		}
	
	}

}
