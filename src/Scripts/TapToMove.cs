/*
 * Each frame moves the object toward the world point of the latest tap by at most speed times
 * deltaTime, keeping its own z; until a tap arrives it holds the position it had at Start.
 */
using UnityEngine;

public class TapToMove : MonoBehaviour {

	public float speed;
	
	public Vector3 endPoint;
	
	public Vector3 originalPosition;

	// Use this for initialization
	void Start () {
	
		originalPosition = transform.position;
		
		endPoint = originalPosition;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0)) {
		
			endPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			endPoint.z = transform.position.z;
			
		}
		
		transform.position = Vector3.MoveTowards(transform.position, endPoint, speed * Time.deltaTime);
	
	}
}
