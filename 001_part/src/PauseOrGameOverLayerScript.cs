/*
 * Handles taps on the pause and game-over layer. A mouse press casts a ray through the HUD camera
 * and acts on the hit tag. Resume sends "GameResume" to the GameController object. Home loads the
 * main menu. Retry reloads the level scene picked by Constants.LevelCount; only values 2 to 5 have
 * a branch. Each retry also clears the game-over flag and hides the layer.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class PauseOrGameOverLayerScript : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;		
	public GameObject GameController;	
	public Camera HUDCamera;
	public GameObject GameOverLayer;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {	
		
		if(Input.GetMouseButtonDown(0)) {					
			ray = HUDCamera.ScreenPointToRay (Input.mousePosition);				
			if(Physics.Raycast(ray,out hit)) {				
					if(hit.collider.tag == "ResumeButton") {				
						GameController.SendMessage("GameResume");
					}  if(hit.collider.tag == "HomeButton") {
						Application.LoadLevel("MainMenuScene");
						Debug.Log("Home Button Tapped");
					}
					//LEVEL 2
					if(hit.collider.tag == "RetryButton" && Constants.LevelCount == 2) {				
							Application.LoadLevel("NC_Level_2");
							// Constants.isGameOver lives on a class rather than in the scene, so
							// it outlasts the scene load and is cleared here for the reloaded
							// level.
							Constants.isGameOver = false;	
							GameOverLayer.SetActive(false);
					}
					//LEVEL 3
					if(hit.collider.tag == "RetryButton" && Constants.LevelCount == 3) {				
							Application.LoadLevel("NC_Level_3");
							Constants.isGameOver = false;					
							GameOverLayer.SetActive(false);
					}	
					//LEVEL 4
					if(hit.collider.tag == "RetryButton" && Constants.LevelCount == 4) {				
							Application.LoadLevel("NC_Level_4");
							Constants.isGameOver = false;					
							GameOverLayer.SetActive(false);
					}
					if(hit.collider.tag == "RetryButton" && Constants.LevelCount == 5) {				
							Application.LoadLevel("NC_Level_5");
							Constants.isGameOver = false;					
							GameOverLayer.SetActive(false);
					}
				}			
		}
	}
}
