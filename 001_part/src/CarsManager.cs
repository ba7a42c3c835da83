/*
 * Places the chosen car at its level's spawn point when gameplay starts. The children of CarPoints
 * are the spawn transforms in order and are indexed by GameConstants.levelNo.
 */
using UnityEngine;
using System.Collections;

public class CarsManager : MonoBehaviour {

	public GameObject[] Cars;
	public GameObject GamePlayObject;
	public GameObject CarPoints;
	ArrayList paths;
	// Use this for initialization
	void Start () {
		paths = new ArrayList();
		for(int i = 0; i < CarPoints.transform.childCount; i++)
		{
			paths.Add(CarPoints.transform.GetChild(i));
		}
				Cars[GameConstants.selectedCarIndex].SetActive(true);
				// Copies both position and rotation, so levelNo must be below CarPoints' child
				// count.
				Cars[GameConstants.selectedCarIndex].transform.position = ((Transform)paths[GameConstants.levelNo]).position;
	Cars[GameConstants.selectedCarIndex].transform.rotation = ((Transform)paths[GameConstants.levelNo]).rotation;
		GamePlayObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
