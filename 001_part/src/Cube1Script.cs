using UnityEngine;

public class Cube1Script : MonoBehaviour {
	
	// Use this for initialization
	Ray ray;
	RaycastHit hit;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
			// This first cast's result is thrown away, and only the one below is used.
			Physics.Raycast(transform.position, Vector3.down , out hit);
				
			if (Physics.Raycast(transform.position, Vector3.down , out hit))
			{
			
			// Any hit outside the "ParkFront" tag, or a game over, clears the flag. If nothing is
			// hit, the flag keeps its last value.
			if(!Constants.isGameOver &&  hit.collider.tag == "ParkFront")
			{
				Constants.cube1Parked = true;
			}
			else
				Constants.cube1Parked = false;
							
		}
	}
}
