/*
 * Drives the front end through its own buttons and checks which page each tap lands on, along with
 * the logo, credits and scroll animations. Options checks go both to memory and to
 * Game.SavedOnDisk, which reads the save file anew, so a setting changed only in memory fails.
 */
using System.IO;
using Xunit;

public class FrontEndTests
{
	[Fact]
	public void MainPageLogoLettersSpin()
	{
		CLgame2FrontEnd frontEnd = Game.MainPage();
		// The array is cloned because Field returns the array the front end keeps writing to.
		// Without the copy, the assertion after ten frames would compare the array with itself and
		// always fail.
		float[] phase = (float[])Game.Field<float[]>(frontEnd, "letterPhase").Clone();
		Game.Frames(10);
		Assert.NotEqual(phase, Game.Field<float[]>(frontEnd, "letterPhase"));
		Assert.Contains(Game.Field<float[]>(frontEnd, "angleRad"), angle => angle != 0.0f);
	}

	[Fact]
	public void MainPageButtonsOpenTheirPagesAndBackReturns()
	{
		Game.MainPage();
		Game.TapButton("levelSelectButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_LEVELSELECT, Game.Page());
		Game.TapButton("backButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_MAIN, Game.Page());
		Game.TapButton("optionsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_OPTIONS, Game.Page());
		Game.TapButton("optionsBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_MAIN, Game.Page());
		Game.TapButton("achievementsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS, Game.Page());
		Game.TapButton("achievementsStatsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_PROFILE, Game.Page());
		Game.TapButton("profileBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS, Game.Page());
		Game.TapButton("achievementsBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_MAIN, Game.Page());
	}

	[Fact]
	public void OptionsOpenCreditsTermsAndPrivacyEachWithBack()
	{
		Game.MainPage();
		Game.TapButton("optionsButton");
		Game.TapButton("creditsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_CREDITS, Game.Page());
		float credits = Game.Field<float>(Game.FrontEnd(), "creditsOffsetY");
		Game.Frames(30);
		Assert.NotEqual(credits, Game.Field<float>(Game.FrontEnd(), "creditsOffsetY"));
		Game.TapButton("creditsBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_OPTIONS, Game.Page());

		Game.TapButton("tosButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE, Game.Page());
		// Game.Drag moves the touch in ten equal steps from y 400 to y 100, 30 pixels a step and
		// 300 in all, each step followed by a frame.
		Game.Drag(480, 400, 480, 100, 10);
		Game.Frames(30);
		// Thirty frames after release, the offset must still be below -100, so the drag scrolled
		// the page up past that.
		Assert.True(Game.Field<float>(Game.FrontEnd(), "scrollViewOffsetY") < -100);
		Game.TapButton("tosBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_OPTIONS, Game.Page());

		Game.TapButton("ppButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY, Game.Page());
		Game.Drag(480, 400, 480, 100, 10);
		Game.Frames(30);
		Assert.True(Game.Field<float>(Game.FrontEnd(), "scrollViewOffsetY") < -100);
		Game.TapButton("ppBackButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_OPTIONS, Game.Page());
	}
}

public class OptionsTests
{
	[Fact]
	public void SoundAndMusicToggleAndAreSaved()
	{
		Game.MainPage();
		Game.TapButton("optionsButton");
		Game.TapButton("soundButton");
		Assert.False(CLaudioManager.isSoundEnabled());
		// SavedOnDisk builds a new CLgame2SaveData from the file, so this proves the toggle was
		// written out and not only changed in memory.
		Assert.False(Game.SavedOnDisk().isSoundEnabled());
		Game.TapButton("soundButton");
		Assert.True(Game.SavedOnDisk().isSoundEnabled());

		// Marks the end of the console output captured so far, so the searches below see only
		// lines printed after these two music taps.
		int before = Game.output.ToString().Length;
		Game.TapButton("musicButton");
		Assert.False(Game.SavedOnDisk().isMusicEnabled());
		// The stub's BgmPlayer prints "stop music" only when disposed, so turning music off must
		// dispose the front end's player.
		Assert.Contains("[audio] stop music g2_music_disco_frontend", Game.output.ToString().Substring(before));
		Game.TapButton("musicButton");
		Assert.True(Game.SavedOnDisk().isMusicEnabled());
		Assert.Contains("[audio] play music g2_music_disco_frontend", Game.output.ToString().Substring(before));
	}

	[Fact]
	public void LanguageCyclesThroughTheNineLanguagesLoadingTheirFonts()
	{
		Game.MainPage();
		Game.TapButton("optionsButton");
		e_language first = CLgame2strings.getLanguage();
		int before = Game.output.ToString().Length;
		// Pressing once for each language must return to the language it began with, with each
		// press changing the language and saving it to disk.
		for (int i = 0; i < (int)e_language.LANGUAGE_NUM; i++)
		{
			e_language was = CLgame2strings.getLanguage();
			System.Threading.Thread.Sleep(120);	// the button ignores a second press within 0.1 s
			Game.TapButton("languageButton");
			Assert.NotEqual(was, CLgame2strings.getLanguage());
			Assert.Equal(CLgame2strings.getLanguage(), Game.SavedOnDisk().getSavedLanguage());
		}
		Assert.Equal(first, CLgame2strings.getLanguage());
		string output = Game.output.ToString().Substring(before);
		Assert.Contains("Loaded texture chinese036", output);
		Assert.Contains("Loaded texture japanese036", output);
		Assert.Contains("Loaded texture korean018", output);
	}

	[Fact]
	public void ResetAsksFirstAndOnlyResetErasesProgress()
	{
		Game.MainPage();
		CLgame2instance.game2saveData.setCompletedLevel(0, 0, 3, 20.0f, 20.0f, 5);
		CLgame2instance.game2saveData.save();
		Game.TapButton("optionsButton");

		Game.TapButton("resetButton");
		// The dialog lives in this field only while it is shown; both answers must clear it.
		CLuiYesNoDialog dialog = Game.Field<CLuiYesNoDialog>(Game.FrontEnd(), "resetGameDialog");
		Assert.NotNull(dialog);
		dynamic cancel = Game.Field<object>(dialog, "noButton");
		Game.Tap((float)cancel.getMidX(), (float)cancel.getMidY());
		Assert.Null(Game.Field<CLuiYesNoDialog>(Game.FrontEnd(), "resetGameDialog"));
		Assert.Equal(3, Game.SavedOnDisk().getNumStars(0, 0));

		Game.TapButton("resetButton");
		dialog = Game.Field<CLuiYesNoDialog>(Game.FrontEnd(), "resetGameDialog");
		dynamic reset = Game.Field<object>(dialog, "yesButton");
		Game.Tap((float)reset.getMidX(), (float)reset.getMidY());
		Assert.Null(Game.Field<CLuiYesNoDialog>(Game.FrontEnd(), "resetGameDialog"));
		Assert.False(Game.SavedOnDisk().hasCompletedLevel(0, 0));
	}
}
