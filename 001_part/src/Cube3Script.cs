/*
 * Each frame casts a ray straight down and sets Constants.cube3Parked true only while the ray hits
 * a ParkBack-tagged collider and the game is not over; a miss leaves the flag as it was.
 */
using UnityEngine;

public class Cube3Script : MonoBehaviour {
	
	// Use this for initialization
	Ray ray;
	RaycastHit hit;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
			Physics.Raycast(transform.position, Vector3.down , out hit);
		
			Debug.DrawLine (transform.position, hit.point, Color.cyan);

			if (Physics.Raycast(transform.position, Vector3.down , out hit))		
			{
			if(!Constants.isGameOver &&  hit.collider.tag == "ParkBack")
			{
				Debug.Log("Hit Collider Tag is " + hit.collider.tag);
				Constants.cube3Parked = true;					
			}
			else
				Constants.cube3Parked = false;
		}
				
	}
}
