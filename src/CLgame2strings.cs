/*
 * Holds every user-facing string of the game in a table with one row per language and one column
 * per string number. The table is filled at load time from per-language lists and read through a
 * static current language. loadStrings, run by the constructor, first checks a reference list's
 * English text against the table, then copies each language's list into its row, then reports
 * strings that only some languages translate. getString reads the current language's row and falls
 * back to English for anything missing, and the remaining helpers pick a language from locale
 * codes and test whether a font can draw a string.
 */
using System;

/// <summary>
/// One entry of a translation list: the string number it replaces and its text. Lists end with an
/// entry whose stringNum is -1, which the loaders use as their stop marker, so every list must
/// carry one.
/// </summary>
public class localisedString
{
	public e_stringNum stringNum;
	public string theString;
	
	public localisedString ()
	{
	}
}

public class CLgame2strings
{
	/// <summary>
	/// Rows are indexed by the integer value of e_language and columns by e_stringNum, so the
	/// English entries must stay in the same order as the enum. Only the English row starts filled.
	/// The other rows are fixed-length arrays of nulls until loadStrings copies translations in,
	/// and a null cell means the English text is used. Most entries use composite-format
	/// placeholders such as {0:D2}, but a few use printf-style %d or %.2f, so a caller must format
	/// each entry in its own style.
	/// </summary>
	private static string[][] stringTable = new string[][]
	{
		/* LANGUAGE_ENGLISH */
		new string[]
		{
			"Language: ENGLISH",
			"MiriVan",
			"Twist Pilot",
			"Touch Anywhere To Play",
			"Copyright © 2012 MiriVan. All Rights Reserved.",
			"Copyright © 2012",
			"All Rights Reserved.",
			"Store",
			"Select Level",
			"Chapter {0}{1}",
			" (PLATINUM MODE)",
			"More Levels Coming Soon...",
			"Upgrade to the full game for",
			"extra levels, achievements and more!",
			"Yes please!",
			"Options",
			"Stats",
			"Credits",
			"Terms of Use",
			"Privacy Policy",
			"Achievements",
			"Reset Game",
			"Back",
			"Are you sure?",
			"This will erase all of your stars and best times. Your Game Center leaderboards and achievements won't be erased.",
			"This will erase all of your stars and best times.",
			"Cancel",
			"Reset",
			"Updating Store...",
			"Kids Pack",
			"Some text describing the awesomeness and unmissability of the kids pack.",
			"Easy Mode",
			"Some text describing the awesomeness and unmissability of the easy mode.",
			"Nothing available to buy. Try again later.",
			"You've purchased this!",
			"Buy Now : %.2f %s",
			"Restore Missing Purchases",
			"Do this if anything that you've previously purchased is missing.",
			"Collect {0:D} more stars to unlock more levels!",
			"Collect {0:D} more stars to unlock this chapter!",
			"+1.5 sec penalty",
			"LEVEL {0:D}-{1:D2} COMPLETE!",
			"PLATINUM:",
			"TARGET:",
			"LATEST:",
			"BEST:",
			"{0:D2}:{1:D2}.{2:D2}",
			"PLATINUM!",
			"PERFECT!",
			"AWESOME!",
			"GOOD!",
			"Keep Trying...",
			"LEVEL FAILED",
			"Level {0:D}-{1:D2}",
			"GO!",
			"Rate Twist Pilot?", // 55
			"If you are enjoying Twist Pilot, please help us out by giving it a 5-star rating. It only takes a minute and lets us know that you would like us to add more levels and features. Thanks!",
			"Rate New Features?",
			"If you are still enjoying Twist Pilot, please help us out again by rating the latest upgrade. It lets us know that we should continue to add more levels and features. Thanks!",
			"Don't ask again",
			"Rate Twist Pilot",
			"Remind me later",
			"Platinum Mode Unlocked", // 62, congrats
			"Complete levels faster to earn platinum stars",
			"All Levels Completed",
			"Now just get the last platinum stars...",
			"First Platinum!",
			"Now get the rest...",
			"All Platinums!",
			"Now do it in the other chapters...",
			"Paused",
			"Programming",
			"Additional Programming",
			"Design & Setup",
			"Art",
			"Sound & Music",
			"Alex Brown",
			"Sam Green",
			"Jordan White",
			"Chris Black",
			"Blue Kiln Studio",
			"Quiet Meadow Studio",
			"QA Testing",
			"Pat Brown",
			"Special Thanks",
			"???",
			"???",
			"???",
			"Tap the screen and drag to move!",
			"Collect Rings to earn Stars!",
			"Pick the right moment to squeeze through gaps!",
			"Pick up the key then turn the lock to open doors!",
			"Try using longer swipes for easier control!",
			"Use Reverse to change the direction you twist!",
			"Use Shrink to squeeze through tiny gaps!",
			"Watch out for the Spiders!",
			"Hearts restore your health!",
			"Ring magnets draw in surrounding rings - check out the Store to see how to get more of them!",
			"Keep clear of the doors!",
			"Make sure you search all over for rings!",
			"Use Grow to increase your size!",
			"Use Fast to increase the speed you twist!", // 101
			"Watch out for the Blocks. Plan your moves carefully!",
			"Use Slow for precise movement!",
			"Watch out for Spiders with magnets!",
			"Slow down, you're swiping too fast!",
			"Grab time limited Rings before they disappear forever!", // 106
			"Total play time:",
			"{0:D}:{1:D2}:{2:D2}",
			"Levels completed:",
			"{0:D}/{1:D}",
			"Stars collected:",
			"{0:D}/{1:D}",
			"Platinums awarded:",
			"{0:D}/{1:D}",
			"Levels restarted:",
			"{0:D}",
			"Levels failed:",
			"{0:D}",
			"Distance travelled:",
			"{0:D}m",
			"Revolutions:",
			"{0:D}",
			"Collisions:",
			"{0:D}",
			"Powerups Used:",
			"{0:D}",
			"Rings collected:",
			"{0:D}",
			"{0:D}:{1:D2}:{2:D2}",
			"Grow powerups used:",
			"Time using Grow:",
			"Shrink powerups used:",
			"Time using Shrink:",
			"Fast powerups used:",
			"Time using Fast:",
			"Slow powerups used:",
			"Time using Slow:",
			"Freeze powerups used:",
			"Time using Freeze:",
			"Reverse powerups used:",
			"Time using Reverse:",
			"Ring Magnets used:",
			"Time using Ring Magnet:",
			"Chapter Unlocked!",	// Title for levels unlokced popup when finishing chapter
			"Congratulations! You unlocked the next chapter!",	// Message for levels unlocked popup when completing chapter
			"Levels Unlocked!",	// Title for levels unlocked popup when scoring enough stars
			"Well done! You unlocked the next group of levels!",	// Message for levels unlocked popup when scoring enough stars
			"Use Ring Magnet?\n({0} left)",
			"Clean Run",
			"Complete a level without touching the sides (level 1-9 onwards)",
			"Platinum",
			"Earn a Platinum rank",
			"Retail Therapy",
			"Buy something from the Store",
			"Triple Clean",
			"Score three Clean Runs in a row (level 1-9 onwards)",
			"Hot Streak",
			"Score ten Clean Runs in a row (level 1-9 onwards)",
			"Nuclear Streak",
			"Complete a whole chapter with Clean Runs",
			"Time Waster",
			"Clean Run a level but over the target time",
			"Touchy Feely",
			"Hit the sides more than ten times in a level",
			"Hopeless Hattrick",
			"Fail a level three times in a row",
			"Slow and Steady",
			"Spend more than a minute using Slow",
			"Speed Freak",
			"Spend more than a minute using Fast",
			"Mini Marvel",
			"Spend more than a minute using Shrink",
			"Big Bertha",
			"Spend more than a minute using Grow",
			"Reverse Rampage",
			"Spend more than 5 minutes using Reverse",
			"Ring Free",
			"Complete a level without collecting any Rings (level 1-9 onwards)",
			"Chapter 1 Complete",
			"Complete the first chapter",
			"Chapter 2 Complete",
			"Complete the second chapter",
			"Chapter 3 Complete",
			"Complete the third chapter",
			"Chapter 4 Complete",
			"Complete the fourth chapter",
			"Triple Platinum",
			"Score three Platinums in a row",
			"Chapter 1 Platinums",
			"Collect all Platinums on chapter 1",
			"Chapter 2 Platinums",
			"Collect all Platinums on chapter 2",
			"Chapter 3 Platinums",
			"Collect all Platinums on chapter 3",
			"Chapter 4 Platinums",
			"Collect all Platinums on chapter 4",
			"No Spider Sense",
			"Collide with more than 100 spiders",
			"Congratulations!",
			"You earned the Clean Run achievement!",
			"You earned the Platinum achievement!",
			"You earned the Retail Therapy achievement!",
			"You earned the Triple Clean achievement!",
			"You earned the Hot Streak achievement!",
			"You earned the Nuclear Streak achievement!",
			"You earned the Time Waster achievement!",
			"You earned the Touchy Feely achievement!",
			"You earned the Hopeless Hattrick achievement!",
			"You earned the Slow & Steady achievement!",
			"You earned the Speed Freak achievement!",
			"You earned the Mini Marvel achievement!",
			"You earned the Big Bertha achievement!",
			"You earned the Reverse Rampage achievement!",
			"You earned the Ring Free achievement!",
			"You earned the Chapter 1 Complete achievement!",
			"You earned the Chapter 2 Complete achievement!",
			"You earned the Chapter 3 Complete achievement!",
			"You earned the Chapter 4 Complete achievement!",
			"You earned the Triple Platinum achievement!",
			"You earned the Chapter 1 Platinum achievement!",
			"You earned the Chapter 2 Platinum achievement!",
			"You earned the Chapter 3 Platinum achievement!",
			"You earned the Chapter 4 Platinum achievement!",
			"You earned the No Spider Sense achievement!",
			"I just unlocked the CLEAN RUN achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the RETAIL THERAPY achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the TRIPLE CLEAN achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the HOT STREAK achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the NUCLEAR STREAK achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the TIME WASTER achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the TOUCHY FEELY achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the HOPELESS HATTRICK achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the SLOW AND STEADY achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the SPEED FREAK achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the MINI MARVEL achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the BIG BERTHA achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the REVERSE RAMPAGE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the RING FREE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 1 COMPLETE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 2 COMPLETE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 3 COMPLETE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 4 COMPLETE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the TRIPLE PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 1 PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 2 PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 3 PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the CHAPTER 4 PLATINUM achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked the NO SPIDER SENSE achievement in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked Platinum Mode on chapter {0:D} of MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just completed MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just got my first Platinum in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just got all the Platinums in chapter {0:D} of MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked chapter %d of MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just unlocked more levels in MiriVan's awesome TWIST PILOT! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with 1 star in %.2f seconds! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with %d stars in %.2f seconds! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with 1 star in 1 minute %.2f seconds! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with %d stars in 1 minute %.2f seconds! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with 1 star in %d minutes %.2f seconds! http://www.mirivan.example/",
			"I just finished level %d-%02d of TWIST PILOT by @MiriVan with %d stars in %d minutes %.2f seconds! http://www.mirivan.example/",
			"Save Problem",
			"There was a problem with your Twist Pilot save file. Your game has been reset.",
			"Save Problem",
			"No space left on device. Please free some space and try again.",
			"Save Problem",
			"An unknown problem occurred and your game could not be saved.",
			"BETTER",
			"Loading...",
			"Level {0}-{1:D2}",
			"Best: {0:D}:{1:D2}.{2:D2}",
		},
		/* LANGUAGE_US_ENGLISH */
		new string[272],
		/* LANGUAGE_FRENCH */
		new string[272],
		/* LANGUAGE_ITALIAN */
		new string[272],
		/* LANGUAGE_GERMAN */
		new string[272],
		/* LANGUAGE_SPANISH */
		new string[272],
		/* LANGUAGE_CHINESE */
		new string[272],
		/* LANGUAGE_JAPANESE */
		new string[272],
		/* LANGUAGE_KOREAN */
		new string[272],
	};

	/// <summary>
	/// The current language read by getString and languageIsEnglish. It is static, so every caller
	/// shares it, and it stays English until setLanguage or setLanguageWithCodes changes it.
	/// </summary>
	private static e_language language = e_language.LANGUAGE_ENGLISH;

	/// <summary>
	/// Translations for the US English row. Only the language button differs, so every other US
	/// cell stays null and falls back to English. The last entry is the -1 stop marker.
	/// </summary>
	public static localisedString[] localisedStrings_us = new localisedString[]
	{
		new localisedString() { stringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON, theString = "Language: ENGLISH (US)" },
		new localisedString() { stringNum = (e_stringNum)(-1), theString = "" },
	};

	public CLgame2strings()
	{
		// The table is static, so each construction runs the loading and logging again; reloading
		// writes the same values into the same cells.
		loadStrings();
	}

	public static e_language getLanguage()
	{
		return language;
	}

	/// <summary>
	/// Sets the row used by later getString calls. The value is not checked, so it must be a
	/// language with a row in the table, or LANGUAGE_NONE, which makes getString use English.
	/// </summary>
	public static void setLanguage(e_language _language)
	{
		language = _language;
	}

	/// <summary>
	/// Returns the current language's text when that row is long enough and its cell is non-null,
	/// otherwise the English text for the same number. The LANGUAGE_NONE test comes first, so that
	/// value is never used as a row index.
	/// </summary>
	public static string getString(e_stringNum stringNum)
	{
		if(language != e_language.LANGUAGE_NONE &&
		    stringTable[((int)language)].Length > (int)stringNum &&
		    stringTable[((int)language)][((int)stringNum)] != null)
		{
			return stringTable[((int)language)][((int)stringNum)];
		}
		else
		{
			// The fallback indexes the English row without a length check, so stringNum must lie
			// within the English row.
			return stringTable[((int)e_language.LANGUAGE_ENGLISH)][((int)stringNum)];
		}
	}

	/// <summary>
	/// Walks a -1 terminated list and prints a warning for each entry whose recorded English text
	/// no longer matches the table, so source strings that changed after translation show up in the
	/// log. It only logs and leaves the table unchanged.
	/// </summary>
	public static void compareEnglishLanguageStrings(localisedString[] strings)
	{
		int i = 0;
		while(strings[(int)i].stringNum != (e_stringNum)(-1))
		{
			string englishString = stringTable[((int)e_language.LANGUAGE_ENGLISH)][((int)strings[(int)i].stringNum)];
			string translatedString = strings[(int)i].theString;
			// Any non-zero result from string.Compare means the two texts differ and triggers the
			// warning.
			if(string.Compare(englishString, translatedString) != 0)
				Console.WriteLine("WARNING: String {0} has changed since it was translated\nCURRENT: {1}\nTRANSLATED: {2}", strings[(int)i].stringNum, englishString, translatedString);
			i++;
		}
	}
	/// <summary>
	/// Copies each entry of a -1 terminated list into the given language's row at its string
	/// number. Numbers not listed keep their existing value, and if a list names the same number
	/// twice the later entry wins. The parameter hides the static language field, so the current
	/// language is not touched.
	/// </summary>
	public static void loadLanguageStrings(e_language language, localisedString[] strings)
	{
		int i = 0;
		while(strings[(int)i].stringNum != (e_stringNum)(-1))
		{
			stringTable[((int)language)][((int)strings[(int)i].stringNum)] = strings[(int)i].theString;
			i++;
		}
	}

	public static void loadStrings()
	{
		// The comparison reads only the English row, which the loads below never write, so its
		// result does not depend on them.
		compareEnglishLanguageStrings(CLgame2localisedStrings.localisedStrings_e);
		loadLanguageStrings(e_language.LANGUAGE_US_ENGLISH, localisedStrings_us);
		loadLanguageStrings(e_language.LANGUAGE_FRENCH, CLgame2localisedStrings.localisedStrings_f);
		loadLanguageStrings(e_language.LANGUAGE_ITALIAN, CLgame2localisedStrings.localisedStrings_i);
		loadLanguageStrings(e_language.LANGUAGE_GERMAN, CLgame2localisedStrings.localisedStrings_g);
		loadLanguageStrings(e_language.LANGUAGE_SPANISH, CLgame2localisedStrings.localisedStrings_s);
		loadLanguageStrings(e_language.LANGUAGE_CHINESE, CLgame2localisedStrings.localisedStrings_c);
		loadLanguageStrings(e_language.LANGUAGE_JAPANESE, CLgame2localisedStrings.localisedStrings_j);
		loadLanguageStrings(e_language.LANGUAGE_KOREAN, CLgame2localisedStrings.localisedStrings_k);

		// Audit pass: for each string number up to the English row's length, counts how many
		// language rows hold a non-null cell. Every row must be at least as long as the English
		// row for this indexing to stay in range.
		for(e_stringNum stringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON; (int)stringNum < stringTable[0].Length; stringNum++)
		{
			int num = 0;
			// This loop variable hides the static language field. It walks the rows from English
			// to the last one and leaves the current language unchanged.
			for(e_language language = e_language.LANGUAGE_ENGLISH; (int)language < stringTable.Length; language++)
			{
				if(stringTable[((int)language)][((int)stringNum)] != null)
					num++;
			}
			// With the nine rows shown, counts of 2 through 7 are logged. A string present in
			// English alone (count 1), or in 8 or all 9 rows, is not reported. For example,
			// English plus French and German gives 3, which is logged.
			if(num > 1 && num < stringTable.Length - 1)
				Console.WriteLine("String {0} has {1} translations", stringNum, num);
		}
	}

	/// <summary>
	/// Maps a two-letter language code and a country code to a language. English resolves to the
	/// British row only for country GB, and to US English for any other country. Unlisted codes
	/// fall back to English, and so do differently cased ones such as EN, because Equals is
	/// case-sensitive. lang must not be null; country is read only when lang is en.
	/// </summary>
	public static void setLanguageWithCodes(string lang, string country)
	{
		if(lang.Equals("en"))
		{
			if(country.Equals("GB"))
				CLgame2strings.setLanguage(e_language.LANGUAGE_ENGLISH);
			else
				CLgame2strings.setLanguage(e_language.LANGUAGE_US_ENGLISH);
		}
		else if(lang.Equals("fr"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_FRENCH);
		}
		else if(lang.Equals("it"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_ITALIAN);
		}
		else if(lang.Equals("de"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_GERMAN);
		}
		else if(lang.Equals("es"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_SPANISH);
		}
		else if(lang.Equals("zh"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_CHINESE);
		}
		else if(lang.Equals("ja"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_JAPANESE);
		}
		else if(lang.Equals("ko"))
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_KOREAN);
		}
		else
		{
			CLgame2strings.setLanguage(e_language.LANGUAGE_ENGLISH);
		}
	}

	
	/// <summary>
	/// True for both English rows, British and US.
	/// </summary>
	public static bool languageIsEnglish()
	{
		return (language == e_language.LANGUAGE_ENGLISH || language == e_language.LANGUAGE_US_ENGLISH);
	}

	/// <summary>
	/// Linear scan of the font's character list, which ends at the first entry whose unicode is 0,
	/// so the list must carry that terminator. Because the scan stops there, character 0 is never
	/// reported as present.
	/// </summary>
	public static bool checkFontContainsCharacter(CLfontDef fontdef, char c)
	{
		fontCharacter[] fontCharacters = fontdef.fontCharacters;
		int i = 0;
		while(fontCharacters[i].unicode != 0)
		{
			if(fontCharacters[i].unicode == c)
				return true;
			i++;
		}
		return false;
	}

	/// <summary>
	/// Checks characters in order and stops at the first one the font lacks, logging it and
	/// returning false. An empty string returns true. Each character costs up to one full scan of
	/// the font list.
	/// </summary>
	public static bool checkFontContainsAllCharactersFromString(CLfontDef fontdef, string s)
	{
		for(int i = 0; i < s.Length; i++)
		{
			if(!checkFontContainsCharacter(fontdef, s[i]))
			{
				Console.WriteLine("Font doesn't contain character {0}", s[i]);
				return false;
			}
		}
		return true;
	}
}
