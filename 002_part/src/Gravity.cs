/// <summary>
/// Android's gravity values, as the AdMob plugin takes them for its banner and layout position.
/// </summary>
public class Gravity
{
	// Android's Gravity.BOTTOM (80) | Gravity.LEFT (3).
	public const int BOTTOM_LEFT = 83;
}
