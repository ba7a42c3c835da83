/*
 * Checks Constants.GetGuns: it has entries only for levels 1 to 3, saved "LevelN_GUN" preferences
 * override counts, and unsaved guns keep the code's own defaults.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ConstantsTests : Play
{
	[Fact]
	public void GunsOfLevelsOneToThreeReadTheBoughtGunsFromThePreferences()
	{
		PlayerPrefs.SetInt("Level2_HKGUN", 1);
		PlayerPrefs.SetInt("Level3_SNIPER", 3);
		Dictionary<int, Dictionary<GUN_TYPE, int>> guns = Constants.GetGuns();
		// HKGUN is 0 at level 1 but 1 at level 3 with no Level3 key set, and AK47 is 1 with no key
		// at all.
		Assert.Equal(0, guns[1][GUN_TYPE.HKGUN]);
		Assert.Equal(1, guns[2][GUN_TYPE.HKGUN]);
		Assert.Equal(1, guns[3][GUN_TYPE.HKGUN]);
		Assert.Equal(3, guns[3][GUN_TYPE.SNIPER]);
		Assert.Equal(0, guns[3][GUN_TYPE.M4A1]);
		Assert.Equal(1, guns[3][GUN_TYPE.AK47]);
		Assert.Throws<KeyNotFoundException>(() => guns[0]);
		Assert.Throws<KeyNotFoundException>(() => guns[4]);
	}
}
