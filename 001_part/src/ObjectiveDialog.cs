/*
 * Wraps the objective panel. Start finds the close button under this transform and the text mesh
 * scene-wide by name; SetText needs Start first.
 */
using UnityEngine;

public class ObjectiveDialog : MonoBehaviour
{
	public DialogButton CrossButton;
	public TextMesh text_objective;
	
	void Start()
	{
		CrossButton = transform.FindChild("CrossButton").GetComponent<DialogButton>();
		text_objective = GameObject.Find("text_objective").GetComponent<TextMesh>();
	}		
	
	public void SetActive(bool isactive)
	{
		transform.gameObject.SetActive(isactive);
	}
	
	public void SetText(string text)
	{
		text_objective.text = text;
	}
}
