/*
 * Plays the Game scene: car and objective choice from GameConstants, objective pop-up timing,
 * pause, retry and home buttons, parking flags, the passenger's walk and cone collisions. "wait"
 * advances the engine clock and runs frames, so timed steps (iTween delays and durations) and
 * first-frame setup finish only after a wait. "move" places an object and the next frame's physics
 * updates the Constants flags.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : Play
{
	[Fact]
	public void PlayStartsWithTheSelectedCarAtTheLevelsStartPointAndItsObjective()
	{
		// selectedCarIndex picks which of the cars is shown, and levelNo picks both the start
		// point and the objective.
		GameConstants.selectedCarIndex = 1;
		GameConstants.levelNo = 2;
		Open("Game");
		Transform point = Object("StartPoint2").transform;
		Assert.True(Shown("Car1") && Shown("GamePlay"));
		Assert.False(Shown("Car0") || Shown("Car2"));
		Assert.Equal(point.position, Object("Car1").transform.position);
		Assert.Equal(point.rotation, Object("Car1").transform.rotation);

		// One short wait lets the scene's first frames run so the objectives have been set up
		// before they are read.
		Run("wait 0.02");
		Objectives objectives = Object("Objectives").GetComponent<Objectives>();
		// Of the 15 objective objects, only ObjectiveLevel2, the one matching levelNo 2, is
		// active.
		for (int i = 0; i < 15; i++)
			Assert.Equal(i == 2, Shown("ObjectiveLevel" + i));
		Assert.StartsWith("Pick up the passenger refuel the taxi", objectives.GetObjectiveTitle());
		Assert.Equal(new[] { 1, 3, 2 }, objectives.GetMissionValues());
		Assert.Same(Object("Car1").GetComponent<CarDriving>(), objectives.GetCar());
		objectives.NextLevel();
		Assert.False(Shown("ObjectiveLevel2"));
		// A fresh MissionLevels answers -1 for level 0.
		Assert.Equal(-1, new MissionLevels().GetLevelValue(0));
	}

	[Fact]
	public void ObjectivePopUpsChainTheirStepsAndReportWhenTheirTimersEnd()
	{
		Open("Game");
		Run("wait 0.02");
		MissionStatDialog dialog = Object("MissionStatDialog").GetComponent<MissionStatDialog>();
		Vector3 rest = Object("CurrentObjectiveSprite").transform.position;
		int completed = 0;
		dialog.OnCompleteEvent += sender => completed++;

		dialog.ShowCurrentObjective("Pick the informer");
		Assert.Equal("Pick the informer", Text("text_current"));
		Assert.True(Shown("CurrentObjectiveSprite"));
		// The current-objective pop-up finishes between 2.9 and 3.1 seconds after it is shown, and
		// only then is OnCompleteEvent raised.
		Run("wait 2.9");
		Assert.Equal(0, completed);
		Run("wait 0.2");
		Assert.Equal(1, completed);

		// The two-step pop-up shows the tick after about 0.5 seconds and the next sprite after
		// about 2.5 seconds, moving the current sprite up 1.5 units, and completes between 5.3 and
		// 5.5 seconds.
		dialog.ShowNextObjective("Drive", "Refuel");
		Assert.False(Shown("ObjectiveTick"));
		Run("wait 0.5");
		Assert.True(Shown("ObjectiveTick"));
		Assert.False(Shown("NextObjectiveSprite"));
		Run("wait 2");
		Assert.True(Shown("NextObjectiveSprite"));
		Assert.Equal(rest.y + 1.5f, Object("CurrentObjectiveSprite").transform.position.y, 3);
		Run("wait 2.8");
		Assert.Equal(1, completed);
		Run("wait 0.2");
		Assert.Equal(2, completed);
		Assert.Equal("Drive", Text("text_current"));
		Assert.Equal("Refuel", Text("text_next"));

		dialog.ShowObjectiveComplete();
		Assert.Equal("Objective Completed", Object("CurrentObjectiveSprite").transform.FindChild("text_caption").GetComponent<TextMesh>().text);
		Assert.Equal("Good Job...! ", Text("text_current"));
		Assert.True(Shown("ObjectiveTick"));
		// Reset puts the current sprite back at its resting position and hides it and the tick;
		// the next ShowCurrentObjective restores the "Current Objective" caption.
		dialog.Reset();
		Assert.Equal(rest, Object("CurrentObjectiveSprite").transform.position);
		Assert.False(Shown("CurrentObjectiveSprite") || Shown("ObjectiveTick"));
		dialog.ShowCurrentObjective("Park");
		Assert.Equal("Current Objective", Object("CurrentObjectiveSprite").transform.FindChild("text_caption").GetComponent<TextMesh>().text);

		Object("ObjectiveDialog").GetComponent<ObjectiveDialog>().SetText("Drive on");
		Assert.Equal("Drive on", Text("text_objective"));
		Run("send ObjectiveDialog SetActive false", "send PauseDialog SetActive false");
		Assert.False(Shown("ObjectiveDialog") || Shown("PauseDialog"));
		dialog.SetActive(false);
		Assert.False(Shown("MissionStatDialog"));
	}

	[Fact]
	public void LayerButtonsResumeGoHomeAndRetryTheLevelBeingPlayed()
	{
		Open("Game");
		// Resume clears the pause flag and hides the pause dialog.
		Constants.isGamePaused = true;
		Run("tap ResumeButton");
		Assert.False(Constants.isGamePaused);
		Assert.False(Shown("PauseDialog"));
		Open("Game");
		Run("tap RetryButton");
		// With no game over, no scene change is printed in the frames after a retry tap.
		Assert.DoesNotContain("scene", Run("wait 0.02"));
		Run("tap HomeButton");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);

		PlayerPrefs.SetInt("levels_unlocked", 3);
		Open("LevelSelection");
		// Tapping an unlocked level stores its number in Constants.LevelCount, which the game-over
		// retry uses to reload NC_Level_3, clearing isGameOver and hiding the layer.
		Run("tap Level3");
		Assert.Equal(3, Constants.LevelCount);
		Constants.isGameOver = true;
		GameObject gameOver = Object("GameOverLayer");
		gameOver.SetActive(true);
		Assert.Contains("== scene NC_Level_3 ==", Run("tap RetryButton"));
		Assert.False(Constants.isGameOver);
		Assert.False(gameOver.activeSelf);
	}

	[Fact]
	public void ParkingSensorsFollowTheSpotsBelowThemUntilGameOver()
	{
		Open("Game");
		// With Car0 at z 0 all four markers are over a spot; at z 3 none are.
		Run("move Car0 -20 0 0", "wait 0.02");
		Assert.True(Constants.cube1Parked && Constants.cube2Parked && Constants.cube3Parked && Constants.cube4Parked);
		// The front markers over the road, the back ones over the ParkFront spot.
		Run("move Car0 -20 0 3", "wait 0.02");
		Assert.False(Constants.cube1Parked || Constants.cube2Parked || Constants.cube3Parked || Constants.cube4Parked);
		Run("move Car0 -20 0 0", "wait 0.02");
		// After game over the next frame clears every parked flag even though the car is still in
		// place.
		Constants.isGameOver = true;
		Run("wait 0.02");
		Assert.False(Constants.cube1Parked || Constants.cube2Parked || Constants.cube3Parked || Constants.cube4Parked);
	}

	[Fact]
	public void PassengerWalksOnlyTowardTheCarAndStopsWithinOneUnit()
	{
		Open("Game");
		Passenger passenger = Object("Passenger").GetComponent<Passenger>();
		int arrived = 0;
		passenger.OnWalkCompleteEvent += sender => arrived++;
		// Walking toward the cone leaves the passenger at z 12: it moves only when the target is
		// the car.
		Run("send Passenger Walk Cone", "wait 0.5");
		Assert.Equal(12f, passenger.transform.position.z);
		Run("send Passenger Walk Car0", "wait 0.5");
		// From z 12, 2 to 3 units in 0.5 seconds, about 4 to 6 units per second.
		Assert.InRange(passenger.transform.position.z, 9f, 10f);
		Assert.Equal(0, arrived);
		Run("wait 2");
		Assert.Equal(1, arrived);
		// The car's collider ends at z 2: the walk ends within 1 unit of it.
		Assert.InRange(passenger.transform.position.z, 2f, 3.01f);
		// Drop carries the passenger to about z 1 within a second.
		Run("send Passenger Drop", "wait 1");
		Assert.InRange(passenger.transform.position.z, 0.9f, 1.1f);
	}

	[Fact]
	public void HittingTheConeEndsTheGame()
	{
		Open("Game");
		// A cone at z 5 clears the car, so the car parks without game over; at z 1 it overlaps the
		// car and ends the game, and the next frame clears the parked flags.
		Run("move Cone -20 0 5", "move Car0 -20 0 0", "wait 0.02");
		Assert.True(Constants.cube1Parked);
		Assert.False(Constants.isGameOver);
		Run("move Cone -20 0 1", "wait 0.02");
		Assert.True(Constants.isGameOver);
		Run("wait 0.02");
		Assert.False(Constants.cube1Parked || Constants.cube3Parked);
	}
}
