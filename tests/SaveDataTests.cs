/*
 * Checks the save rules for level unlocks, star counts and platinum mode, reading a save file
 * longer than expected, and alert dismissal. The unlock and star tests use a private save object
 * from FreshSave. The file test uses the shared CLgame2instance.game2saveData: it writes that save
 * to disk, pads the file and reads it back through Game.SavedOnDisk. It then resets and saves
 * again. The alert test reads the manager's private dialog array.
 */
using System.IO;
using Xunit;

public class SaveDataTests
{
	/// <summary>
	/// Builds its own save object, boots first, and calls initialise before reset; the tests never
	/// call save on it.
	/// </summary>
	static CLgame2SaveData FreshSave()
	{
		Game.Boot();
		CLgame2SaveData save = new CLgame2SaveData();
		save.initialise();
		save.reset();
		return save;
	}

	[Fact]
	public void IntroLevelsUnlockOneByOneThenGroupsOfEightByTwelveStars()
	{
		CLgame2SaveData save = FreshSave();
		Assert.True(save.isLevelUnlocked(0, 0));
		Assert.False(save.isLevelUnlocked(0, 1));
		save.setCompletedLevel(0, 0, 3, 10.0f, 10.0f, 3);
		Assert.True(save.isLevelUnlocked(0, 1));
		Assert.False(save.isLevelUnlocked(0, 2));
		// Levels 0 to 3 at three stars each give 12 stars.
		for (int level = 1; level < 4; level++) save.setCompletedLevel(0, level, 3, 10.0f, 10.0f, 3);
		// 12 stars after the four intro levels: the first two groups of eight
		Assert.True(save.isLevelUnlocked(0, 15));
		Assert.False(save.isLevelUnlocked(0, 16));
		for (int level = 4; level < 8; level++) save.setCompletedLevel(0, level, 3, 10.0f, 10.0f, 3);
		// Eight levels give 24 stars, which opens a third group of eight up to level 23, but
		// chapter 1 stays locked.
		Assert.True(save.isLevelUnlocked(0, 23));
		Assert.False(save.isLevelUnlocked(1, 0));
	}

	[Fact]
	public void ChapterStarsCountAPlatinumAsThreeAndPlatinumModeNeedsThreeEverywhere()
	{
		CLgame2SaveData save = FreshSave();
		save.setCompletedLevel(1, 0, 4, 10.0f, 10.0f, 3);
		save.setCompletedLevel(1, 1, 1, 10.0f, 10.0f, 3);
		// A third argument of 4 marks a platinum level and counts as 3, plus 1 star from level 1,
		// giving 4.
		Assert.Equal(4, save.getNumStars(1));
		Assert.False(save.isPlatinumUnlocked(1));
		for (int level = 0; level < 24; level++) save.setCompletedLevel(1, level, 3, 10.0f, 10.0f, 3);
		Assert.True(save.isPlatinumUnlocked(1));
	}

	[Fact]
	public void ASaveFileLongerThanTheSaveBufferIsReadUpToTheBuffer()
	{
		Game.Boot();
		CLgame2instance.game2saveData.reset();
		CLgame2instance.game2saveData.setCompletedLevel(0, 0, 3, 10.0f, 10.0f, 3);
		CLgame2instance.game2saveData.save();
		// The padded file holds the saved bytes first, followed by zero bytes up to 4096.
		byte[] padded = new byte[4096];
		File.ReadAllBytes(Game.SavePath()).CopyTo(padded, 0);
		File.WriteAllBytes(Game.SavePath(), padded);
		Assert.True(Game.SavedOnDisk().isLevelUnlocked(0, 1));
		// Puts an empty save back on disk so that later tests do not start from this one.
		CLgame2instance.game2saveData.reset();
		CLgame2instance.game2saveData.save();
	}

	// A failed save raises an alert; one raised while another is up must not leave that one undismissable
	[Fact]
	public void EachAlertIsDismissedByItsButtonWhenOneIsRaisedWhileAnotherIsUp()
	{
		Game.MainPage();
		// The array is read once, so the later searches only see dialogs that the manager stores
		// in this same array.
		CLuiAlertDialog[] dialogs = (CLuiAlertDialog[])typeof(CLalertManager).GetField("alertDialogs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		CLalertManager.addStandardAlert("Save failed", "First");
		Game.Frames(1);
		CLuiAlertDialog first = System.Array.Find(dialogs, d => d != null);
		CLalertManager.addStandardAlert("Save failed", "Second");
		Game.Frames(1);
		CLuiAlertDialog second = System.Array.Find(dialogs, d => d != null && d != first);
		// Dismisses the newer dialog first and taps the centre of each button; a rect of [100,
		// 200, 80, 40] is tapped at (140, 220).
		foreach (CLuiAlertDialog dialog in new[] { second, first })
		{
			float[] button = Game.Field<float[]>(dialog, "dismissButtonRect");
			Game.Tap(button[0] + button[2] / 2, button[1] + button[3] / 2);
		}
		Assert.False(CLuiManager.isElementAdded(first));
		Assert.False(CLuiManager.isElementAdded(second));
	}
}
