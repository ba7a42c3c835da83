/// <summary>
/// The play mode chosen on the mode selection screen.
/// </summary>
public enum GameMode
{
	CareerMode,
	FreeMode
};

/// <summary>
/// Choices that the menus make and the gameplay scene reads. The statics keep their values between
/// scene loads.
/// </summary>
public class GameConstants
{
	public static int selectedCarIndex = 0;
	// Tells the Store scene which scene it was opened from.
	public static int lastLevelIndex = 0;
	public static int levelNo = 0;
	public static GameMode CurrentGameMode = GameMode.CareerMode;
}
