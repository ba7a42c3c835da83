using System;
using UnityEngine;

/// <summary>
/// A button that raises TouchDown_Click_Event with its own object when a touch goes down on its
/// collider. The tap is resolved by a raycast from the main camera, as the other screens do.
/// </summary>
public class DialogButton : MonoBehaviour
{
	public event Action<GameObject> TouchDown_Click_Event;
	Ray ray;
	RaycastHit hit;
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == gameObject && TouchDown_Click_Event != null)
			{
				TouchDown_Click_Event(gameObject);
			}
		}
	}
	
	public void SetActive(bool isActive)
	{
		transform.gameObject.SetActive(isActive);
	}
}
