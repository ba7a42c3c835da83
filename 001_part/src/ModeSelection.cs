/*
 * Handles the mode-selection screen. Start finds the SceneSwitcher and the button-sound object by
 * name and subscribes a handler to each button's DialogButton touch event. Each handler plays the
 * click sound. Career mode records the mode and goes to car selection through the SceneSwitcher.
 * Free mode records the mode and loads "Game" directly. Back returns to the main menu.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour
{
	public GameObject CareerModeButton;
	public GameObject FreeModeButton;
	public GameObject BackButton;
	/// <summary>
	/// Although public, this is overwritten in Start by a scene lookup.
	/// </summary>
	public SceneSwitcher sceneSwitcher;
	private AudioSource audio_button;
	private AudioSource sound_buttonClick;
	private GameObject ButtonSoundObject;
	
	void Start()
	{
		Debug.Log("ModeSelection OnStart()");
		sceneSwitcher = GameObject.Find("SceneSwitcher").GetComponent<SceneSwitcher>();
		CareerModeButton.GetComponent<DialogButton>().TouchDown_Click_Event += CareerModeButton_OnClick;
		FreeModeButton.GetComponent<DialogButton>().TouchDown_Click_Event += FreeModeButton_OnClick;
		BackButton.GetComponent<DialogButton>().TouchDown_Click_Event += BackButton_OnClick;
		ButtonSoundObject = GameObject.Find("ButtonSoundObject");
	}
	
	public void CareerModeButton_OnClick(GameObject sender)
	{
		Debug.Log("CareerModeButton");		
		ButtonSoundObject.audio.Play();
		GameConstants.CurrentGameMode = GameMode.CareerMode;
		sceneSwitcher.LoadCarSelectionScene(transform.gameObject);
		
	}
	
	public void FreeModeButton_OnClick(GameObject sender)
	{
		Debug.Log("FreeModeButton");		
		ButtonSoundObject.audio.Play();		
		GameConstants.CurrentGameMode = GameMode.FreeMode;
		Application.LoadLevel("Game");
		
	}
	
	public void BackButton_OnClick(GameObject sender)
	{		
		ButtonSoundObject.audio.Play();
		sceneSwitcher.LoadMainMenuScene(transform.gameObject);
		
	}
}
