/*
 * Checks level select paging, by the chapter buttons and by horizontal swipes, and that only an
 * unlocked level starts. Pages are read from the private currentOffset, and levels are tapped at
 * points worked out from the page's layout fields.
 */
using Xunit;

public class LevelSelectTests
{
	static CLgame2FrontEnd OpenLevelSelect()
	{
		Game.MainPage();
		CLgame2instance.game2currentChapter = 0;
		Game.TapButton("levelSelectButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_LEVELSELECT, Game.Page());
		return Game.FrontEnd();
	}

	static int CurrentPage(CLgame2FrontEnd frontEnd)
	{
		// currentOffset divided by the screen width and rounded gives the page shown; an offset of
		// two screen widths reads as page 2.
		return (int)System.Math.Round(Game.Field<float>(frontEnd, "currentOffset") / CLglobals.getScreenWidth_gl());
	}

	static void TapLevel(CLgame2FrontEnd frontEnd, int level)
	{
		float icon = Game.Field<float>(frontEnd, "levelSelect_iconWidth");
		float left = CLglobals.getScreenWidth_gl() / 2 - Game.Field<float>(frontEnd, "levelSelect_totalWidth") / 2;
		// Icons sit eight to a row. Level 9 is column 1, row 1, so its tap lands at left plus 1.5
		// icons and startY plus 1.5 icons.
		Game.Tap(left + icon * (level % 8 + 0.5f), Game.Field<float>(frontEnd, "levelSelect_startY") + icon * (level / 8 + 0.5f));
	}

	[Fact]
	public void ButtonsAndSwipesPageThroughThreeChaptersAndTheComingSoonPage()
	{
		CLgame2FrontEnd frontEnd = OpenLevelSelect();
		Assert.Equal(0, CurrentPage(frontEnd));
		for (int page = 1; page <= 4; page++)
		{
			Game.TapButton("nextChapterButton");
			Game.Frames(40);
			// The fourth press stays on page 3, the last page.
			Assert.Equal(System.Math.Min(page, 3), CurrentPage(frontEnd));
		}
		Game.TapButton("prevChapterButton");
		Game.Frames(40);
		Assert.Equal(2, CurrentPage(frontEnd));

		// Dragging right by 200 pixels goes back a page; the drag below, to the left, goes forward
		// again.
		Game.Drag(300, 300, 500, 300, 6);
		Game.Frames(40);
		Assert.Equal(1, CurrentPage(frontEnd));
		Game.Drag(500, 300, 300, 300, 6);
		Game.Frames(40);
		Assert.Equal(2, CurrentPage(frontEnd));

		Game.TapButton("backButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_MAIN, Game.Page());
	}

	[Fact]
	public void OnlyAnUnlockedLevelStarts()
	{
		Game.Boot();
		CLgame2instance.game2saveData.reset();
		CLgame2FrontEnd frontEnd = OpenLevelSelect();
		Game.Frames(2);
		TapLevel(frontEnd, 1);
		Game.Frames(2);
		Assert.Equal(e_mainState.MAINSTATE_GAME2_FRONTEND, Game.State());
		TapLevel(frontEnd, 0);
		Game.Frames(10);
		Assert.Equal(e_mainState.MAINSTATE_GAME2_PLAY_GAME, Game.State());
		Assert.Equal(0, CLgame2instance.game2currentChapter);
		Assert.Equal(0, CLgame2instance.game2currentLevel);
	}
}
