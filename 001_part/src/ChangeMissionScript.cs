/*
 * Drives the mission select screen. Start plays or stops music from the stored setting and makes
 * the first levels_unlocked level entries clickable. Update turns Escape or a click on a tagged
 * collider into a scene load. Each level tag writes its wave time and level number into Constants
 * before loading, and those static fields survive the load.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeMissionScript : MonoBehaviour {

		public GameObject levels;
		public GameObject LoadingView;
		public GameObject[] MissionLocked;
		public Dictionary<int,bool> levelsDictionary = new Dictionary<int, bool>();
		public bool moved;
		Ray ray;
		RaycastHit hit;
		int levelsUnlocked;

		void Start () {
		
		// Music plays only when the stored value is exactly 1; a missing key reads as 0 and stops
		// it.
		if(PlayerPrefs.GetInt( Constants.GAME_MUSIC )==1)
		{
			audio.Play();
		}
		else{
			audio.Stop();
		}
		levelsUnlocked = PlayerPrefs.GetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED);
		Debug.Log("Levels Unlocked " + levelsUnlocked);
		for (int i = 0; i < levels.transform.GetChildCount(); i++)
		{
			// Only children below the unlocked count change. With 3 unlocked, children 0 to 2 hide
			// their second child and give their first child a BoxCollider, which the raycast in
			// Update needs in order to hit them.
			if(i < levelsUnlocked)
			{
				levels.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);			
				levels.transform.GetChild(i).GetChild(0).gameObject.AddComponent<BoxCollider>();
			}

		}

	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel( "MainMenuScene");	
		}
	if(Input.GetMouseButtonDown( 0 ) )
		{
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			// The tag of the nearest hit decides the action, and a hit with any other tag does
			// nothing.
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log(hit.collider.tag);
				if(hit.collider.tag == "BackToMainMenu")
					{		
						ShowLoading();
					Application.LoadLevel("MainMenuScene");
					}

				if(hit.collider.tag == "Level1")
				{
					
					ShowLoading();
					// Wave time varies by level, from 45 seconds on level 3 to 90 on levels 9 and
					// 10.
					Constants.TimeForWave = 60f;
					Constants.LevelCount = 1;
					Application.LoadLevel("NC_Level_1");
				}
				if(hit.collider.tag == "Level2")
				{
					
					ShowLoading();
					Constants.TimeForWave = 50f;
					Constants.LevelCount = 2;
					Application.LoadLevel("NC_Level_2");
				}
				if(hit.collider.tag == "Level3")
				{
					
					ShowLoading();
					Constants.TimeForWave =45f;
					Constants.LevelCount = 3;
			Application.LoadLevel("NC_Level_3");

				}
				if(hit.collider.tag == "Level4")
				{
					
					ShowLoading();
					Constants.TimeForWave = 60f;
					Constants.LevelCount = 4;
			Application.LoadLevel("NC_Level_4");
					
				}
				if(hit.collider.tag == "Level5")
				{
					
					ShowLoading();
					Constants.TimeForWave = 50f;
					Constants.LevelCount = 5;
					Application.LoadLevel("NC_Level_5");
				}
				if(hit.collider.tag == "Level6")
				{
					
					ShowLoading();
					Constants.TimeForWave = 60f;
					Constants.LevelCount = 6;
					Application.LoadLevel("NC_Level_6");
				}
				if(hit.collider.tag == "Level7")
				{
					
					ShowLoading();
					Constants.TimeForWave = 70f;
					Constants.LevelCount = 7;
					Application.LoadLevel("NC_Level_7");
				}
				if(hit.collider.tag == "Level8")
				{
					
					ShowLoading();
					Constants.TimeForWave = 70f;
					Constants.LevelCount = 8;
					Application.LoadLevel("NC_Level_8");
				}
				if(hit.collider.tag == "Level9")
				{
					
					ShowLoading();
					Constants.TimeForWave = 90f;
					Constants.LevelCount = 9;
					Application.LoadLevel("NC_Level_9");
				}
				if(hit.collider.tag == "Level10")
				{
					
					ShowLoading();
					Constants.TimeForWave = 90f;
					Constants.LevelCount = 10;
					Application.LoadLevel("NC_Level_10");
				}
				
				
			}
			
		}
	}
	void ShowLoading()
	{
		LoadingView.SetActive(true);
		moved = true;
		Debug.Log("Move Completed");
	}
    
}
