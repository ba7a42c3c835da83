/*
 * Moves a passenger. Walk plays the walk animation and turns toward the target each frame. A
 * 20-unit forward ray cast from 2.5 units above the passenger's origin steps it 0.1 per frame
 * while the car collider is more than 1 unit away. Closer than that, it raises OnWalkCompleteEvent
 * and stops walking. Drop makes it walk straight ahead at 0.04 per frame with no stopping
 * condition.
 */
using System;
using UnityEngine;

public class Passenger : MonoBehaviour 
{	
	private bool isWalking;
	private bool isDropped;
	private GameObject target;
	
	void Start()
	{
		
	}	
	
	public event Action<GameObject> OnWalkCompleteEvent;
	
	public void Walk(GameObject target_)
	{
		isWalking = true;
		animation.Play("Walk");
		target = target_;
	}
	
	public void Drop()
	{		
		animation.Play("Walk");
		isDropped = true;
	}
	
	void Update()
	{
		if(isDropped == true)
		{
			if(!animation.isPlaying)
			{
				animation.Play("Walk");			
			}
			// The step is per frame, so speed depends on frame rate: 0.04 at 60 fps is 2.4 units
			// per second.
			transform.Translate(0,0,0.04f);
			
		}
		
		if(isWalking == true)
		{
			RaycastHit[] hit;
			Vector3 offset = new Vector3(transform.position.x,transform.position.y+2.5f,
										  transform.position.z);
			// With no target set, the passenger keeps its current facing.
			if(target != null)
				transform.LookAt(target.transform);
			
			hit = Physics.RaycastAll(offset, transform.TransformDirection(Vector3.forward), 20);
			Debug.DrawRay(offset, transform.TransformDirection(Vector3.forward)*20);			
			for(int i=0; i<hit.Length; i++)
			{
				if(hit[i].collider.tag == "CarCollider")
				{
					// Within 1 unit the walk ends and isWalking is cleared, so later frames no
					// longer raise the event.
					if(hit[i].distance > 1)
					{
						if(!animation.isPlaying)
						{
							animation.Play("Walk");
						}
						transform.Translate(0,0,0.1f);
					}else
					{
						if(OnWalkCompleteEvent != null)
						{							
							OnWalkCompleteEvent(gameObject);
						}
						isWalking = false;
					}
				}
			}
		}		
	}
}
