using UnityEngine;

public class CheckCollisionWithCone : MonoBehaviour {
	
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only collisions with objects tagged "cone" are matched.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(collision.collider.tag == "cone"){
			// Hitting a cone ends the game.
			Constants.isGameOver = true;
		}
	}
}
