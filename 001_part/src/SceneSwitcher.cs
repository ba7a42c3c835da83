using UnityEngine;

/// <summary>
/// Moves between the screens. The car selection screen lives in the same scene as the mode
/// selection, so it is shown in place; the other screens are scenes of their own.
/// </summary>
public class SceneSwitcher : MonoBehaviour
{
	public GameObject CarSelectionScene;
	
	/// <summary>
	/// Hides the screen it is called from. Showing the car selection runs its OnEnable, which starts
	/// it from the first car.
	/// </summary>
	public void LoadCarSelectionScene(GameObject from)
	{
		from.SetActive(false);
		CarSelectionScene.SetActive(true);
	}
	
	public GameObject GetCarSelectionScene()
	{
		return CarSelectionScene;
	}
	
	public void LoadLevelSelectionScene(GameObject from)
	{
		Application.LoadLevel("LevelSelection");
	}
	
	public void LoadMainMenuScene(GameObject from)
	{
		Application.LoadLevel("MainMenuScene");
	}
}
