/*
 * Supplies per-level mission data. Awake fills 15 objective titles. Start collects this object's
 * children as level containers, builds 15 MissionLevels with ordered step-code arrays, finds the
 * CarDriving on the object tagged "Car" and activates the container for the current level. Titles,
 * mission arrays and children all share GameConstants.levelNo as their index, so it must stay
 * between 0 and 14 and below the child count.
 */
using System;
using UnityEngine;

public class Objectives : MonoBehaviour
{
	public GameObject[] PickPoints;
	private MissionLevels[] missionArray;
	public System.Collections.ArrayList levelsArray;
	private System.Collections.ArrayList objectiveTitles;
	private CarDriving car;
	
	void Awake()
	{
		// Filling titles in Awake, which runs before any Start, lets other scripts' Start methods
		// call GetObjectiveTitle.
		objectiveTitles = new System.Collections.ArrayList();
		objectiveTitles.Add("Drive the vehicle and pick the informer.");
		objectiveTitles.Add("Pick up the passenger and drop the passenger to its \ndestination.");
		objectiveTitles.Add("Pick up the passenger refuel the taxi and drop\n\n the passenger to its destination.");
		objectiveTitles.Add("Pick up the passenger \n\ntake the passenger to the shopping mall.");
		objectiveTitles.Add("Pick up the passenger, refuel the vehicle,\n\n drive passenger to shopping mall.");
		objectiveTitles.Add("Pick up the passenger and drop the passenger to the\n\n shopping mall, re fuel the taxi.");
		objectiveTitles.Add("Pick up the passenger from the shopping mall,\n\n re fuel the vehicle and drop the passenger\n\nto its destination.");
		objectiveTitles.Add("Pick up the passenger take the passenger to the shopping mall,\n\n re fuel the vehicle and drop the passenger to its destination.");
		objectiveTitles.Add("Pick up the passenger and drop the passenger\nto its destination,\n\n re fuel the taxi and pick the second passenger from\n shopping mall and drop the passenger to its destination.");
		objectiveTitles.Add("Re fuel the taxi, pick the passenger and then drop \n\nthe passenger to its destination.");
		objectiveTitles.Add("Drive to the workshop for maintenance and then \n\npick the passenger and drop the passenger\nto its destination.");
		objectiveTitles.Add("Repair the taxi from workshop, re fuel the taxi,\n\npick the passenger and drop the passenger\nto its destination.");
		objectiveTitles.Add("Pick up the passenger and drop the passenger\nto the hospital.\n\nPick second passenger and take the passenger \nto the shopping mall.");
		objectiveTitles.Add("Pick up the passenger, re fuel the taxi and take \n the passenger to the shopping mall.\n\nTake the taxi to the workshop and then re fuel the \nvehicle.");
		objectiveTitles.Add("Pick up the passenger and drop the passenger to its \ndestination,\n\nre fuel the taxi and pick the second passenger and drop this \npassenger to the shopping mall, \n\npick up the third passenger drop this passenger\n to the hospital.");
	}
	
	void Start()
	{
		levelsArray = new System.Collections.ArrayList();
		
		// Hierarchy order defines the level index; for example, levelNo 3 maps to the fourth
		// child.
		for(int i = 0; i < transform.childCount; i++)
			levelsArray.Add(transform.GetChild(i));
		
		// The array has 15 entries, one per title above; each starts with a null levelValues until
		// the assignments below.
		missionArray = new MissionLevels[15];
		
		for(int i=0;i<missionArray.Length;i++)
			missionArray[i] = new MissionLevels();
		
		car = GameObject.FindGameObjectWithTag("Car").GetComponent<CarDriving>();
		
		try
		{
			// Each array lists one mission's steps in order. For example, index 2 is {1,3,2}, so
			// GetLevelValue(1) on it returns 3.
			missionArray[0].levelValues = new int[]{1};
			missionArray[1].levelValues = new int[]{1,2};
			missionArray[2].levelValues = new int[]{1,3,2};
			missionArray[3].levelValues = new int[]{1,5};
			missionArray[4].levelValues = new int[]{1,3,5};
			missionArray[5].levelValues = new int[]{1,5,3};
			missionArray[6].levelValues = new int[]{1,3,2};
			missionArray[7].levelValues = new int[]{3,1,2};
			missionArray[8].levelValues = new int[]{1,2,3,1,2};
			missionArray[9].levelValues = new int[]{3,1,2};
			missionArray[10].levelValues = new int[]{4,1,2};
			missionArray[11].levelValues = new int[]{4,3,1,2};
			missionArray[12].levelValues = new int[]{1,6,1,5};
			missionArray[13].levelValues = new int[]{1,3,5,4,3};
			missionArray[14].levelValues = new int[]{1,2,3,1,5,1,6};
		}catch(Exception ex)
		{
			Debug.Log(ex.Message);
		}
		
		// Only the current level's container is switched on; the other children keep their state
		// from the scene.
		Transform _level = (Transform)levelsArray[GameConstants.levelNo];
		_level.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Hides the current container without changing levelNo, so the caller must advance the index
	/// itself.
	/// </summary>
	public void NextLevel()
	{
		Transform _level = (Transform)levelsArray[GameConstants.levelNo];	
		_level.gameObject.SetActive(false);		
	}
	
	public string GetObjectiveTitle()
	{
		return objectiveTitles[GameConstants.levelNo] as string;
	}
	
	public int[] GetMissionValues()
	{
		// Returns the stored array itself, so any change a caller makes alters the mission data.
		return missionArray[GameConstants.levelNo].GetValues();
	}
	
	public CarDriving GetCar()
	{
		return car;
	}
}
