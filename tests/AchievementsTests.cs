/*
 * Checks the achievements page and its stats page against the save data. Each test resets the
 * shared save, opens the page from the main page, runs frames, then reads the front end's private
 * vertex buffers by reflection: the first icon's t shows whether an achievement counts as earned.
 */
using Xunit;

public class AchievementsTests
{
	static CLgame2FrontEnd OpenAchievements()
	{
		Game.MainPage();
		Game.TapButton("achievementsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS, Game.Page());
		// Two frames of tick and render pass before the caller reads the page's buffers.
		Game.Frames(2);
		return Game.FrontEnd();
	}

	// t of the first icon of the page: its place on g2_front_end when earned, the blank icon (0) when not
	static float FirstIconT(CLgame2FrontEnd frontEnd)
	{
		return Game.Field<float[]>(Game.Field<CLpolyBuffer_pos3fst2fcol4ub>(frontEnd, "achievementIconsPolyBuffer"), "sts")[1];
	}

	[Fact]
	public void EarnedAchievementsAreMarkedFromTheSave()
	{
		Game.Boot();
		CLgame2instance.game2saveData.reset();
		Assert.Equal(0.0f, FirstIconT(OpenAchievements()));
		Game.TapButton("achievementsBackButton");

		CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CLEANRUN);
		// 160/2048 is 0.078125, which is exact in a float, so the icon's t can be compared with
		// plain equality.
		Assert.Equal(160.0f / 2048.0f, FirstIconT(OpenAchievements()));
		Game.TapButton("achievementsBackButton");
		CLgame2instance.game2saveData.reset();
	}

	[Fact]
	public void StatsShowTheSavesFiguresInTwentyFourRows()
	{
		Game.Boot();
		CLgame2instance.game2saveData.reset();
		CLgame2FrontEnd frontEnd = OpenAchievements();
		Game.TapButton("achievementsStatsButton");
		Assert.Equal(e_frontEndPage.FRONTENDPAGE_PROFILE, Game.Page());
		// A HashSet drops repeats, so a label used twice would bring the count below 24.
		e_stringNum[] labels = (e_stringNum[])typeof(CLgame2FrontEnd).GetField("profileStatLabels", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		Assert.Equal(24, new System.Collections.Generic.HashSet<e_stringNum>(labels).Count);
		Game.Frames(2);
		int glyphs = Game.Field<int>(Game.Field<CLpolyBuffer_pos3fst2fcol4ub>(frontEnd, "profilePolyBuffer"), "vertexNum");

		for (int i = 0; i < 1000; i++) CLgame2instance.game2saveData.incrementTotalCollisions();
		Game.Frames(2);
		// "0" collisions became "1000": three more glyphs of four vertices
		Assert.Equal(glyphs + 12, Game.Field<int>(Game.Field<CLpolyBuffer_pos3fst2fcol4ub>(frontEnd, "profilePolyBuffer"), "vertexNum"));
		Game.TapButton("profileBackButton");
		CLgame2instance.game2saveData.reset();
	}
}
