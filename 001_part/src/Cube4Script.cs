/*
 * Works like Cube3Script for Constants.cube4Parked: a downward ray landing on ParkBack before game
 * over sets it, any other hit clears it, and a miss keeps it.
 */
using UnityEngine;

public class Cube4Script : MonoBehaviour {
	
	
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
			if(!Constants.isGameOver && hit.collider.tag == "ParkBack")
			{
					Constants.cube4Parked = true;
         	}
			else 
				Constants.cube4Parked = false;
					
		}
	}
}
