/***********************************************************
		Constants Class to Hold the Constants Values Used 
		in Various Classes 
*/


using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gun kinds are numbered 0 to 4 in declaration order, and their names also form PlayerPrefs keys
/// below.
/// </summary>
public enum GUN_TYPE
{
	HKGUN =0,
	M4A1,
	SNIPER,
	M9GUN,
	AK47
};

/// <summary>
/// Shared state is held in static fields, so a value written in one scene, such as LevelCount or
/// isGameOver, is still visible after another scene loads.
/// </summary>
public class Constants : MonoBehaviour {

	/*
	Game Constants
	*/
	public static string GAME_PACKAGE_NAME = "com.draviria.snowexcavatortrucksimulator";
	public static float ENEMY_SOLDIER_SCORE = 100.0f;
	public static string PLAY_FIRST_TIME = "play_first_time";
	/// <summary>
	/// Key for the count of unlocked levels; ChangeMissionScript makes that many level entries
	/// clickable.
	/// </summary>
	public static string PLAYER_PREF_LEVELS_UNLOCKED = "levels_unlocked";
	public static string PLAYER_PREF_GUNS_UNLOCKED = "guns_unlocked";
	public static string PLAYER_PREF_SUBLEVELS_UNLOCKED = "sub_levels_unlocked";
	public static string PLAYER_PREF_CURRENCY = "set_currency_value";
	public static string PLAYER_PREF_TRAINING = "level_training";
	public static string PLAYER_PREF_STARTPOSITION = "start_position";
	public static string PLAYER_PREF_STARTPOSITION1 = "start_position1";
		public static string PLAYER_PREF_FIRINGSTART = "start_firing";
	public static string MISSION1WAVECOUNT = "mission1_wavecount";
	public static string MISSION2WAVECOUNT = "mission2_wavecount";
	public static string MISSION3WAVECOUNT = "mission3_wavecount";
	/// <summary>
	/// Concatenating an enum with a string uses the enum's name, so this key is "Level2_HKGUN"; the
	/// next two are "Level3_M4A1" and "Level3_SNIPER".
	/// </summary>
	public static string PLAYER_PREF_GUNS_LEVEL2_HK =  "Level2_"+ GUN_TYPE.HKGUN;
	public static string PLAYER_PREF_GUNS_LEVEL3_M4A1 =  "Level3_" + GUN_TYPE.M4A1;
	public static string PLAYER_PREF_GUNS_LEVEL3_SNIPER = "Level3_" + GUN_TYPE.SNIPER;
	public static string GAME_SOUNDS = "game_sound";
	/// <summary>
	/// Stored as 1 for music on; ChangeMissionScript stops the music for any other value.
	/// </summary>
	public static string GAME_MUSIC = "game_music";
	public static string BEST_SCORE = "best_score";
	public static string RATE = "rate";
	public static int selectedLevel = 1;
	/*
	Game Variables 
	 */
	public static float PlayerHealth;
	public static float Score;
	public static float EnemyHealth =  25.0f;
	/// <summary>
	/// ChangeMissionScript sets this from 1 to 10 when a level is clicked.
	/// </summary>
	public static int LevelCount = 0;
	public static float playerTotalHealth = 250f;
	/*Dictionarys for All Levels Guns which are going to be used in this Level*/
	public static Dictionary<int, Dictionary<GUN_TYPE, int>> LevelGunsDictionary;

	public static float SoldierHealth = 10.0f;
	public static int WaveMaxCount = 5;
	public static int WaveCount = 0;
	
	/// <summary>
	/// Default of 120 seconds, replaced by the clicked level's time in ChangeMissionScript.
	/// </summary>
	public static float TimeForWave = 120;
	public static float M4GunReload = 24.0f;
	public static float AK47GunReload = 15.0f;
	public static float SniperGunReload = 1.0f;
	public static float SniperGunFired = 8.0f;

	public static float M9GunReload = 12.0f;
	public static float HKGunReload = 18.0f;	

	public static int GunCount = 1;
	/// <summary>
	/// CheckCollisionWithCone sets this when the car hits a cone-tagged collider; the Cube scripts
	/// stop reporting parked once it is true.
	/// </summary>
	public static bool isGameOver = false;
	public static bool IsLevelCompleted = false;
	public static bool isGamePaused = false;
	
	public static bool isGameSlow = false;
	public static bool isGameZoom = false;
	/// <summary>
	/// Read from PlayerPrefs once, when the class's static fields are initialized. Later writes to
	/// the stored value do not update this field unless it is reassigned.
	/// </summary>
	public static int Currency = PlayerPrefs.GetInt( PLAYER_PREF_CURRENCY );
	
	/// <summary>
	/// Each flag is rewritten every frame by the matching Cube script's downward raycast.
	/// </summary>
	public static bool cube1Parked = false;
	public static bool cube2Parked = false;
	public static bool cube3Parked = false;
	public static bool cube4Parked = false;
	public static int TrainingSoldier = 1;
	public static int Mission1WaveCount = 0;
	public static int Mission2WaveCount = 0;
	public static int Mission3WaveCount = 0;
	public static int HKGunPrice = 2500;
	public static int M4A1GunPrice = 4000;
	public static int SniperGunPrice = 5000;
	public static int LevelCompletedKills = 0;
	public static int LevelCompletedHeadShots = 0;
	public static int LevelCompletionAccuracy = 0;
	public static int LevelCompletionCurrency = 0;
	public static int MissionCompletedKills = 0;
	public static int MissionCompletedHeadShots = 0;
	public static int MissionCompletionAccuracy = 0;
	public static int MissionCompletionCurrency = 0;
	public static float SoldierBulletHitPlayerHealthFactor = 1f;
	public static float PlayerBulletFactorSniperGun = 10f;
	public static float PlayerBulletFactorM4A1Gun = 2.0f;
	public static float PlayerBulletFactorAK47Gun = 3.0f;
	public static float PlayerBulletFactorM9 = 1.0f;
	public static float PlayerBulletFactorHK =4.0f;

	public static int LevelCounter1 = 0;
	public static int LevelCounter2 = 0;
	public static int LevelCounter3 = 0;
	public static int LevelCounter4 = 0;
	public static int LevelCounter5 = 0;
	public static int LevelTarget1 = 5;
	public static int LevelTarget2 = 8;
	public static int LevelTarget3 = 12;
	public static int LevelTarget4 = 15;
	public static int LevelTarget5 = 17;
	public static bool flag = false;

	/*LevelNo-Dictionary Mapping
		----------------------------
		Level No------Gun Type---MaxCount

	 */
	 public static GUN_TYPE CurrentGunType = GUN_TYPE.M4A1;
		/// <summary>
		/// Builds a new map on every call, from level index 1 to 3 to each gun's value for that
		/// level. AK47 and M9 are 1 in all three levels. The other guns are fixed at 0 or read from
		/// PlayerPrefs, where a missing key gives 0.
		/// </summary>
		public static Dictionary<int, Dictionary<GUN_TYPE, int>> GetGuns()
		{
		Dictionary<int, Dictionary<GUN_TYPE, int>> returnVal =  new Dictionary<int, Dictionary<GUN_TYPE, int>>();

		// Level Index 1 
		Dictionary<GUN_TYPE, int> LevelOne = new Dictionary<GUN_TYPE, int>();
		LevelOne.Add(GUN_TYPE.AK47, 1);
		LevelOne.Add(GUN_TYPE.M9GUN, 1);
		LevelOne.Add(GUN_TYPE.HKGUN, 0);
		LevelOne.Add(GUN_TYPE.M4A1, 0);
		LevelOne.Add(GUN_TYPE.SNIPER, 0);

		// Level Index 2
		Dictionary<GUN_TYPE, int> LevelTwo = new Dictionary<GUN_TYPE, int>();
		LevelTwo.Add(GUN_TYPE.HKGUN, PlayerPrefs.GetInt( PLAYER_PREF_GUNS_LEVEL2_HK));
		LevelTwo.Add(GUN_TYPE.M9GUN, 1);
		LevelTwo.Add(GUN_TYPE.AK47, 1);
		LevelTwo.Add(GUN_TYPE.M4A1, 0);
		LevelTwo.Add(GUN_TYPE.SNIPER, 0);

		// Level Index 3
		Dictionary<GUN_TYPE, int> LevelThree = new Dictionary<GUN_TYPE, int>();
		LevelThree.Add(GUN_TYPE.M4A1, PlayerPrefs.GetInt( PLAYER_PREF_GUNS_LEVEL3_M4A1));
		LevelThree.Add(GUN_TYPE.SNIPER, PlayerPrefs.GetInt( PLAYER_PREF_GUNS_LEVEL3_SNIPER));
		// Level 3 reads the level 2 HK key, so one value stored under "Level2_HKGUN" counts for
		// both levels.
		LevelThree.Add(GUN_TYPE.HKGUN, PlayerPrefs.GetInt( PLAYER_PREF_GUNS_LEVEL2_HK));
		LevelThree.Add(GUN_TYPE.M9GUN, 1);
		LevelThree.Add(GUN_TYPE.AK47, 1);
	
		
		// Each level map holds all five gun types once; Add throws on a repeated key, so no gun
		// may be added twice to the same map.
		returnVal.Add(1 , LevelOne);
		returnVal.Add(2, LevelTwo);
		returnVal.Add(3, LevelThree);
		
		return returnVal;
	}

};
