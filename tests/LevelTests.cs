/*
 * Plays level 1-1 through EAGLView with touches and checks what the save records: stars and best
 * time on success, failures once health runs out against a wall, restarts from the pause menu, and
 * each end screen's buttons. SavedProgressTests instead run the built program on touch scripts
 * keyed by frame and read its console output.
 */
using System.IO;
using CLspace;
using Xunit;

// Level 1-1 (data/BUILD/G2Maps/g2_level_01_01.g2map): a walled box, the start at (0,0), three
// rings on the way right, the destination at (1000,0); targets 30 s, platinum 15 s.
public class LevelTests
{
	static CLgame2 Level() { return Game.Field<CLgame2>(Game.view, "game2"); }

	static string PlayState() { return Game.Field<object>(Level(), "game2State").ToString(); }

	static void WaitFor(string state, int maxFrames)
	{
		// Stops as soon as the state is reached. The assertion comes after the loop, so a timeout
		// fails and shows the state the level was in.
		for (int i = 0; i < maxFrames && PlayState() != state; i++) Game.Frames(1);
		Assert.Equal(state, PlayState());
	}

	static CLgame2 StartLevel1()
	{
		Game.MainPage();
		CLgame2instance.game2saveData.reset();
		CLgame2instance.game2saveData.save();
		CLgame2instance.game2currentChapter = 0;
		CLgame2instance.game2currentLevel = 0;
		Game.Tap(480, 200);	// the main page starts the current level
		for (int i = 0; i < 60 && Game.State() != e_mainState.MAINSTATE_GAME2_PLAY_GAME; i++) Game.Frames(1);
		WaitFor("GAME2STATE_PLAYING", 400);
		return Level();
	}

	static void FlyToTheDestination()
	{
		// Moves in 70 steps of 10 pixels along the screen's middle row (272 of 544), from x 100 to
		// x 800.
		Game.Drag(100, 272, 800, 272, 70);
	}

	static void TapButtonOf(object owner, string name)
	{
		dynamic button = Game.Field<object>(owner, name);
		Game.Tap((float)button.getMidX(), (float)button.getMidY());
	}

	[Fact]
	public void CompletingLevel1SavesItsStarsAndTimeAndOffersNextRetryAndLevelSelect()
	{
		CLgame2 level = StartLevel1();
		FlyToTheDestination();
		WaitFor("GAME2STATE_LEVEL_END_SUCCESS", 300);
		Assert.Equal(3, CLgame2instance.game2numCollectibles);
		CLgame2SaveData saved = Game.SavedOnDisk();
		// all rings and inside the target time: three stars, and a fourth (kept for platinum mode) inside 15 s
		Assert.Equal(4, saved.getNumStars(0, 0));
		Assert.Equal(CLgame2instance.game2levelTime, saved.getBestTime(0, 0), 1.0 / 256);	// saved in 8-bit fixed point
		Assert.True(saved.isLevelUnlocked(0, 1));

		Game.Frames(300);
		Game.Tap(480, 272);
		Game.Frames(120);
		foreach (string button in new[] { "nextLevelButton", "retryButton", "levelSelectButton" })
			Assert.True(CLuiManager.isElementAdded(Game.Field<CLuiButton>(level, button)), button);
		TapButtonOf(level, "nextLevelButton");
		Game.Frames(10);
		Assert.Equal(1, CLgame2instance.game2currentLevel);
	}

	[Fact]
	public void ALevelOverItsTargetTimeEarnsNoTimeStar()
	{
		StartLevel1();
		// Starting the clock at 40 s puts the finish past both the 30 s target and the 15 s
		// platinum time, which leaves two stars.
		CLgame2instance.game2levelTime = 40.0f;
		FlyToTheDestination();
		WaitFor("GAME2STATE_LEVEL_END_SUCCESS", 300);
		Assert.Equal(2, Game.SavedOnDisk().getNumStars(0, 0));
	}

	[Fact]
	public void HittingAWallCostsTimeAndHealthAndLosingAllHealthFailsTheLevel()
	{
		CLgame2 level = StartLevel1();
		float health = CLgame2instance.game2player.health;
		for (int i = 0; i < 20 && PlayState() == "GAME2STATE_PLAYING"; i++)
		{
			float time = CLgame2instance.game2levelTime;
			// Each drag runs from the bottom edge to the top over 60 frames, flying up into the
			// wall. At most 20 drags are tried, stopping once the level is no longer playing.
			Game.Drag(480, 540, 480, 0, 60);
			if (i == 0)
			{
				Assert.True(CLgame2instance.game2player.health < health);
				// The first hit alone must cost health and add more than 1.5 s to the level time.
				Assert.True(CLgame2instance.game2levelTime - time > 1.5f);
			}
		}
		WaitFor("GAME2STATE_LEVEL_END_FAIL", 300);
		Assert.Equal(1, Game.SavedOnDisk().getNumFailuresForLevel(0, 0));
		Assert.False(Game.SavedOnDisk().hasCompletedLevel(0, 0));
		Game.Frames(200);
		Assert.True(CLuiManager.isElementAdded(Game.Field<CLuiButton>(level, "retryButton")));
		Assert.True(CLuiManager.isElementAdded(Game.Field<CLuiButton>(level, "levelSelectButton")));
		TapButtonOf(level, "retryButton");
		WaitFor("GAME2STATE_PLAYING", 400);
	}

	[Fact]
	public void PauseMenuContinuesRetriesAndLeavesForLevelSelect()
	{
		CLgame2 level = StartLevel1();
		TapButtonOf(level, "pauseButton");
		Assert.Equal("GAME2STATE_PAUSED", PlayState());
		TapButtonOf(Game.Field<CLgame2ingameMenu>(level, "ingameMenu"), "continueButton");
		Assert.Equal("GAME2STATE_PLAYING", PlayState());

		TapButtonOf(level, "pauseButton");
		TapButtonOf(Game.Field<CLgame2ingameMenu>(level, "ingameMenu"), "retryButton");
		// This reads game2saveData in memory, not the file: a retry from the pause menu counts as
		// one restart of level 0,0.
		Assert.Equal(1, CLgame2instance.game2saveData.getNumRestartsForLevel(0, 0));
		WaitFor("GAME2STATE_PLAYING", 400);

		TapButtonOf(level, "pauseButton");
		TapButtonOf(Game.Field<CLgame2ingameMenu>(level, "ingameMenu"), "levelSelectButton");
		for (int i = 0; i < 60 && Game.State() != e_mainState.MAINSTATE_GAME2_FRONTEND; i++) Game.Frames(1);
		Assert.Equal(e_mainState.MAINSTATE_GAME2_FRONTEND, Game.State());
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_LEVELSELECT, Game.Page());
	}

	// The pilot's arms are capsules tested against doors and blocks (CLgame2movingItemInstances)
	[Fact]
	public void ACapsuleHitsABoxAtAFarCornerAndWithinItsRadiusOfASide()
	{
		// along the top of a wide box, reaching only its top-right corner
		Assert.True(CLmathUtil.hitTestCapsuleAABB(103, -3, 130, -3, 5, 0, 0, 100, 20, new CLhit()));
		// ending 3 to the right of a tall box, radius 5
		Assert.True(CLmathUtil.hitTestCapsuleOBB(13, 0, 40, 0, 5, 0, 0, 10, 50, 0, new CLhit()));
	}
}

// The built program, started twice on one save folder
public class SavedProgressTests
{
	/// <summary>
	/// Touch down at frame 100 and up at 102, at (480, 200), which is the tap that starts the
	/// current level from the main page.
	/// </summary>
	const string tapMainPage = "100 down 480 200\n102 up 480 200\n";

	static string FlyRight()
	{
		string script = "400 down 100 272\n";
		// Frames 401 to 470 move the touch 10 pixels each, from x 110 to x 800, which matches
		// FlyToTheDestination's drag in the running game.
		for (int i = 1; i <= 70; i++) script += (400 + i) + " move " + (100 + i * 10) + " 272\n";
		return script + "471 up 800 272\n";
	}

	[Fact]
	public void ACompletedLevelIsSavedAndTheNextStartGoesOnFromIt()
	{
		string documents = Program.NewDocuments();
		string output;
		// Exit code 0 comes from the stub's exit at the quit frame 650. The output must show that
		// level 1 started, finished and was saved.
		Assert.Equal(0, Program.Run(tapMainPage + FlyRight() + "650 quit\n", documents, out output));
		Assert.Contains("Starting chapter 1 level 1", output);
		Assert.Contains("[audio] play music g2_music_finish_level", output);
		Assert.Contains("Data successfully saved", output);

		Assert.Equal(0, Program.Run(tapMainPage + "200 quit\n", documents, out output));
		// The second run, on the same folder, starts at level 2, so the first run's save was read
		// back.
		Assert.Contains("Starting chapter 1 level 2", output);
	}

	[Fact]
	public void ACorruptSaveIsResetAndItsDialogHoldsTheFirstTap()
	{
		string documents = Program.NewDocuments();
		File.WriteAllText(Path.Combine(documents, "TwistPilotSaveData.g2data"), "not a save");
		string output;
		Assert.Equal(0, Program.Run(tapMainPage + "200 quit\n", documents, out output));
		Assert.DoesNotContain("START LOAD 7", output);
		// After the first run the file begins with CLAB, so the corrupt text was replaced by a
		// newly written save.
		Assert.Equal("CLAB", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(documents, "TwistPilotSaveData.g2data")), 0, 4));

		Assert.Equal(0, Program.Run(tapMainPage + "200 quit\n", documents, out output));
		Assert.Contains("START LOAD 7", output);
	}
}
