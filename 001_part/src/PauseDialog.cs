/*
 * Wraps the pause panel. Start replaces the three public button fields with DialogButton
 * components found under this transform by child name.
 */
using UnityEngine;

public class PauseDialog : MonoBehaviour {
	
	public DialogButton ResumeButton;
	public DialogButton HomeButton;
	public DialogButton RestartButton;
	
	void Start()
	{		
		ResumeButton = transform.FindChild("ResumeButton").GetComponent<DialogButton>();
		HomeButton = transform.FindChild("HomeButton").GetComponent<DialogButton>();
		RestartButton = transform.FindChild("RestartButton").GetComponent<DialogButton>();
	}
	
	public void SetActive(bool isActive)
	{
		transform.gameObject.SetActive(isActive);
	}
}
