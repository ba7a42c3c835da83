/*
 * Each frame casts a ray straight down and sets Constants.cube2Parked while the ray lands on a
 * ParkFront collider before game over; a miss leaves the flag unchanged.
 */
using UnityEngine;

public class Cube2Script : MonoBehaviour {
	
	public Cube2Script()
	{
		
	}
	Ray ray;
	RaycastHit hit;	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Physics.Raycast(transform.position, Vector3.down , out hit))
		{
			Debug.DrawLine (transform.position, hit.point, Color.cyan);
			if(!Constants.isGameOver &&  hit.collider.tag == "ParkFront")
			{
				Constants.cube2Parked = true;
			}
			else 
			Constants.cube2Parked = false;
			
		}
	}
}
