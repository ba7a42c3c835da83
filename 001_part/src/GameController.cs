using UnityEngine;

/// <summary>
/// Receives GameResume by name from the pause or game-over layer.
/// </summary>
public class GameController : MonoBehaviour
{
	public PauseDialog pauseDialog;
	
	void GameResume()
	{
		Constants.isGamePaused = false;
		pauseDialog.SetActive(false);
	}
}
