/// <summary>
/// Holds one mission's step codes; GetLevelValue returns -1 when none are assigned.
/// </summary>
public class MissionLevels
{
	public int[] levelValues;
	
	public MissionLevels()
	{
		
	}	
	
	public int[] GetValues()
	{
		return levelValues;
	}
	
	public int GetLevelValue(int index)
	{
		if(levelValues != null)
			return levelValues[index];
		else
			return -1;
	}
	
}
