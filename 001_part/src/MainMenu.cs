/*
 * Runs the main menu. On start it loads the ad network and writes default PlayerPrefs values for
 * unlocked levels, both start positions, music and sounds, but only for keys that are missing. It
 * then reads the music and sound flags into fields, shows the matching on/off buttons, and plays
 * or stops the AudioSource on this object. Each frame, Escape opens the exit panel. A mouse
 * release casts a ray from the main camera and acts on the hit collider's tag by loading scenes,
 * toggling settings, quitting or opening store pages. Each toggle keeps the field, the visible
 * button and the stored value (1 on, 0 off) in step.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public GameObject PlayButton;
	public GameObject SoundOnButton;
	public GameObject SoundOffButton;
	public GameObject MusicOnButton;
	public GameObject MusicOffButton;
	public GameObject ExitBackGround;
	private bool isHelpOn;
	private bool isMusicOn = true;
	private bool isSoundOn = true;	
	
	void Start () {
		AdNetwork.loadAdNetwork();
		Debug.Log("Game Music Value is "+PlayerPrefs.GetInt(Constants.GAME_MUSIC));
		// Keys that already exist are left alone, so a returning player keeps progress and
		// settings; only a first run gets level 1 unlocked and both sounds on.
		if(!PlayerPrefs.HasKey(Constants.PLAYER_PREF_LEVELS_UNLOCKED))
		{
			PlayerPrefs.SetInt(Constants.PLAYER_PREF_LEVELS_UNLOCKED, 1);			
		}
		if(!PlayerPrefs.HasKey(Constants.PLAYER_PREF_STARTPOSITION))
		{
			PlayerPrefs.SetInt(Constants.PLAYER_PREF_STARTPOSITION, 0);			
		}		
		if(!PlayerPrefs.HasKey(Constants.PLAYER_PREF_STARTPOSITION1))
		{
			PlayerPrefs.SetInt(Constants.PLAYER_PREF_STARTPOSITION1, 0);			
		}
		if(!PlayerPrefs.HasKey(Constants.GAME_MUSIC))
		{
			PlayerPrefs.SetInt(Constants.GAME_MUSIC, 1);			
		}
		if(!PlayerPrefs.HasKey(Constants.GAME_SOUNDS))
		{
			PlayerPrefs.SetInt(Constants.GAME_SOUNDS, 1);			
		}
		// This runs after the defaults above are written, so on a fresh install both flags read as
		// 1 and both "on" buttons show.
		GetGameSettingValues();
		if(isSoundOn)
		{
			SoundOffButton.SetActive(false);
			SoundOnButton.SetActive(true);			
		}else
		{
			SoundOffButton.SetActive(true);
			SoundOnButton.SetActive(false);
		}
		if(isMusicOn)
		{
			MusicOnButton.SetActive(true);
			MusicOffButton.SetActive(false);
			audio.Play();			
		}else
		{
			MusicOnButton.SetActive(false);
			MusicOffButton.SetActive(true);
			audio.Stop();
		}
	}
	/// <summary>
	/// Any stored value other than 1 counts as off; for example 0 or 2 gives false. If a key is
	/// missing, the field keeps its initializer (true) and 1 is written.
	/// </summary>
	private void GetGameSettingValues()
	{		
		if(PlayerPrefs.HasKey(Constants.GAME_MUSIC))
		{
			if(PlayerPrefs.GetInt(Constants.GAME_MUSIC) == 1)
			{
				isMusicOn = true;				
			}else
			{
				isMusicOn = false;			
			}
		}else
		{
			PlayerPrefs.SetInt(Constants.GAME_MUSIC, 1);
		}
		if(PlayerPrefs.HasKey(Constants.GAME_SOUNDS))
		{
			if(PlayerPrefs.GetInt(Constants.GAME_SOUNDS) == 1)
			{
				isSoundOn = true;			
			}else
			{
				isSoundOn = false;		
			}			
		}else
		{
			PlayerPrefs.SetInt(Constants.GAME_SOUNDS,1);				
		}		
	}
	
	void Update () {
			
			if(Input.GetKeyDown(KeyCode.Escape)) {
				//Inflate Pop-Up
				ExitBackGround.SetActive(true);
			}
			// The tag tests are separate ifs rather than else-ifs, so every branch is checked, but
			// a collider has one tag, so at most one acts per tap.
			if(Input.GetMouseButtonUp(0)) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit)) {
					Debug.Log("button hit "+hit.collider.tag);
					if(hit.collider.tag == "PlayButton")   {
						Application.LoadLevel("LevelSelection");
						Debug.Log("Play Buton Tapped");
					} if(hit.collider.tag == "SoundButton") {
						Debug.Log("Sound button Click");
						SetSoundSettings();					
					}  if(hit.collider.tag == "MusicButton") { 
						Debug.Log("Sound button Click");
						SetMusicSettings();
					} if(hit.collider.tag == "helpss") {
						Debug.Log("Sound button Click");
						Application.LoadLevel("Instructions");
					}  if(hit.collider.tag == "yes") {						
						Debug.Log("Sound button Click");
						Application.Quit();
						}  if(hit.collider.tag == "no") {
						ExitBackGround.SetActive(false);
					}  if(hit.collider.tag == "MoreApps") {
						Application.OpenURL("https://play.google.com/store/apps/");
					}  if(hit.collider.tag=="RateButton") {
						Debug.Log("Rate button Click");
						RateApp();
					} 
				}
		}
	}
	
	void OnApplicationQuit() {
		Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");
	}
	private void RateApp() {
		// The market: scheme with the package name opens this app's store listing on the device.
		Application.OpenURL ("market://details?id="+Constants.GAME_PACKAGE_NAME);
	}
	/// <summary>
	/// Flips the current state and persists it, so other scenes reading GAME_SOUNDS see 0 or 1.
	/// </summary>
	private void SetSoundSettings() {
		if(isSoundOn) {
			isSoundOn = false;
			SoundOnButton.SetActive(false);
			SoundOffButton.SetActive(true);
			PlayerPrefs.SetInt(Constants.GAME_SOUNDS,0);		
		}else {
			isSoundOn = true;
			SoundOnButton.SetActive(true);
			SoundOffButton.SetActive(false);
			PlayerPrefs.SetInt(Constants.GAME_SOUNDS,1);		
		}
	}
	/// <summary>
	/// Same as the sound toggle, but it also stops or restarts the menu music at once.
	/// </summary>
	private void SetMusicSettings() {		
		if(isMusicOn) {
			isMusicOn = false;
			MusicOnButton.SetActive(false);
			MusicOffButton.SetActive(true);
			audio.Stop();
			PlayerPrefs.SetInt(Constants.GAME_MUSIC,0);			
		}else {
			isMusicOn = true;
			MusicOnButton.SetActive(true);
			MusicOffButton.SetActive(false);
			audio.Play();		
			PlayerPrefs.SetInt(Constants.GAME_MUSIC,1);	
		}
	}
}
