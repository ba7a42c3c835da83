/// <summary>
/// The user's preferences, one shared instance for the whole game.
/// </summary>
public class UserPrefs
{
	private static UserPrefs instance;
	
	public static UserPrefs sharedInstance()
	{
		if (instance == null) {
			instance = new UserPrefs ();
		}
		return instance;
	}
}
