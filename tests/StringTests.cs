/*
 * Checks string lookup by string number in the English table and fallback from another language to
 * English. It also checks that achievement IDs line up with dialog types. The language test
 * restores the earlier language in a finally block, so a failed assert does not leave later tests
 * running in French.
 */
using System;
using Xunit;

public class StringTests
{
	[Fact]
	public void StringNumbersNameTheirPlaceInTheEnglishTable()
	{
		CLgame2strings.loadStrings();
		Assert.Equal("Language: ENGLISH", CLgame2strings.getString(e_stringNum.STRING_FE_LANGUAGE_BUTTON));
		Assert.Equal("Tap the screen and drag to move!", CLgame2strings.getString(e_stringNum.STRING_TUTORIAL_01));
		Assert.Equal("Slow down, you're swiping too fast!", CLgame2strings.getString(e_stringNum.STRING_TUTORIAL_18));
		Assert.Equal("Stats", CLgame2strings.getString(e_stringNum.STRING_FE_PROFILE));
		Assert.Equal("Distance travelled:", CLgame2strings.getString(e_stringNum.STRING_PROFILE_DISTANCE_LABEL));
		// The stored text keeps its format placeholders, so callers fill in the minutes, seconds
		// and hundredths.
		Assert.Equal("Best: {0:D}:{1:D2}.{2:D2}", CLgame2strings.getString(e_stringNum.STRING_PREVIOUS_BEST_INC_TIME));
	}

	[Fact]
	public void ALanguageTakesItsOwnStringsAndFallsBackToEnglish()
	{
		CLgame2strings.loadStrings();
		e_language before = CLgame2strings.getLanguage();
		try
		{
			CLgame2strings.setLanguageWithCodes("fr", "FR");
			Assert.Equal("Langue : FRANÇAIS", CLgame2strings.getString(e_stringNum.STRING_FE_LANGUAGE_BUTTON));
			// French has no string of its own here, so the English one comes back.
			Assert.Equal("GO!", CLgame2strings.getString(e_stringNum.STRING_GO));
			CLgame2strings.setLanguageWithCodes("en", "US");
			// US English has its own button text, yet it still counts as English.
			Assert.Equal("Language: ENGLISH (US)", CLgame2strings.getString(e_stringNum.STRING_FE_LANGUAGE_BUTTON));
			Assert.True(CLgame2strings.languageIsEnglish());
		}
		finally
		{
			CLgame2strings.setLanguage(before);
		}
	}

	[Fact]
	public void EachAchievementHasItsDialogSixPlacesOn()
	{
		// CLgame2 queues the dialog of achievement i as (e_dialogType)(i + 1 + 5)
		for (int i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; i++)
			Assert.Equal("DIALOG_" + ((e_achievementID)i), ((e_dialogType)(i + 1 + 5)).ToString());
	}
}
