/*
 * Keeps the game's fonts in static fields: one font6 plus a small and a large font for each of
 * four script groups. Callers clear the fields with initialise, create fonts with loadFonts, pick
 * one by size with getFont1, and release them with unloadFontsForCurrentLanguage or destroy. Each
 * slot is created only while it is null, so repeated loads for the same language do nothing. Every
 * per-language method switches on the language CLgame2strings reports at call time, so the old
 * language's fonts can only be unloaded before that language changes.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLfontManager
{
	public static CLfont font6;
	public static CLfont efigs_small, efigs_large;
	public static CLfont chinese_small, chinese_large;
	public static CLfont japanese_small, japanese_large;
	public static CLfont korean_small, korean_large;

	/// <summary>
	/// Only clears the references; nothing already loaded gets unload or free called on it.
	/// </summary>
	public static void initialise()
	{
		font6 = null;
		efigs_small = efigs_large = null;
		chinese_small = chinese_large = null;
		japanese_small = japanese_large = null;
		korean_small = korean_large = null;
	}
	/// <summary>
	/// Unlike unloadFontsForCurrentLanguage, this covers every slot whatever the language, and
	/// calls free as well as unload. The null checks let it run with any mix of fonts loaded, and a
	/// second call finds nothing to do.
	/// </summary>
	public static void destroy()
	{
		if (font6!=null)
		{
			font6.unload();
			font6.free();
			font6 = null;
		}

		if (efigs_small!=null)
		{
			efigs_small.unload();
			efigs_small.free();
			efigs_small = null;
		}
		if (efigs_large!=null)
		{
			efigs_large.unload();
			efigs_large.free();
			efigs_large = null;
		}

		if (chinese_small!=null)
		{
			chinese_small.unload();
			chinese_small.free();
			chinese_small = null;
		}
		if (chinese_large!=null)
		{
			chinese_large.unload();
			chinese_large.free();
			chinese_large = null;
		}

		if (japanese_small!=null)
		{
			japanese_small.unload();
			japanese_small.free();
			japanese_small = null;
		}
		if (japanese_large!=null)
		{
			japanese_large.unload();
			japanese_large.free();
			japanese_large = null;
		}

		if (korean_small!=null)
		{
			korean_small.unload();
			korean_small.free();
			korean_small = null;
		}
		if (korean_large!=null)
		{
			korean_large.unload();
			korean_large.free();
			korean_large = null;
		}
	}

	/// <summary>
	/// Only the low three bits are tested. For example, 8 gives 8&amp;7 = 0 and nothing loads,
	/// while 2 loads font6 (if absent) and the current language's fonts.
	/// </summary>
	public static void loadFonts(int loadFlags)
	{
		if (font6==null && (loadFlags&7)!=0)
		{
			font6 = new CLfont();
			font6.load(font6data.font6def, false);
			font6.setDefaultSpacing(-40);
		}

		if ((loadFlags&7)!=0)
		{
			loadFontsForCurrentLanguage();
		}
	}

	/// <summary>
	/// On an iPad-3 class device the large fonts use the higher-numbered data sets, for example
	/// efigs200 instead of efigs100. For the small EFIGS, Chinese and Japanese fonts both branches
	/// load the same 036 data; only the small Korean font changes, from 018 to 036.
	/// </summary>
	public static void loadFontsForCurrentLanguage()
	{
		bool useBigPlusFonts = CLglobals.isIPad3();

		switch (CLgame2strings.getLanguage())
		{
		case e_language.LANGUAGE_ENGLISH:
		case e_language.LANGUAGE_US_ENGLISH:
		case e_language.LANGUAGE_FRENCH:
		case e_language.LANGUAGE_ITALIAN:
		case e_language.LANGUAGE_GERMAN:
		case e_language.LANGUAGE_SPANISH:
		// LANGUAGE_NUM is grouped with the EFIGS languages, so it gets the EFIGS fonts here, in
		// the unload switch and in getFont1.
		case e_language.LANGUAGE_NUM:
			if (efigs_small==null)
			{
				efigs_small = new CLfont();
				if (useBigPlusFonts)
					efigs_small.load(efigs036data.efigs036def, true);
				else
					efigs_small.load(efigs036data.efigs036def, true);
			}
			if (efigs_large==null)
			{
				efigs_large = new CLfont();
				if (useBigPlusFonts)
					efigs_large.load(efigs200data.efigs200def, true);
				else
					efigs_large.load(efigs100data.efigs100def, true);
			}
			break;
		case e_language.LANGUAGE_CHINESE:
			if (chinese_small==null)
			{
				chinese_small = new CLfont();
				if (useBigPlusFonts)
					chinese_small.load(chinese036data.chinese036def, true);
				else
					chinese_small.load(chinese036data.chinese036def, true);
			}
			if (chinese_large==null)
			{
				chinese_large = new CLfont();
				if (useBigPlusFonts)
					chinese_large.load(chinese140data.chinese140def, true);
				else
					chinese_large.load(chinese070data.chinese070def, true);
			}
			break;
		case e_language.LANGUAGE_JAPANESE:
			if (japanese_small==null)
			{
				japanese_small = new CLfont();
				if (useBigPlusFonts)
					japanese_small.load(japanese036data.japanese036def, true);
				else
					japanese_small.load(japanese036data.japanese036def, true);
			}
			if (japanese_large==null)
			{
				japanese_large = new CLfont();
				if (useBigPlusFonts)
					japanese_large.load(japanese150data.japanese150def, true);
				else
					japanese_large.load(japanese075data.japanese075def, true);
			}
			break;
		case e_language.LANGUAGE_KOREAN:
			if (korean_small==null)
			{
				korean_small = new CLfont();
				if (useBigPlusFonts)
					korean_small.load(korean036data.korean036def, true);
				else
					korean_small.load(korean018data.korean018def, true);
			}
			if (korean_large==null)
			{
				korean_large = new CLfont();
				if (useBigPlusFonts)
					korean_large.load(korean150data.korean150def, true);
				else
					korean_large.load(korean075data.korean075def, true);
			}
			break;
		// Nothing is loaded, so getFont1 returns null for this language.
		case e_language.LANGUAGE_NONE:
			break;
		}
	}

	/// <summary>
	/// Calls unload but not free, unlike destroy. The slots are nulled, so a later load builds
	/// fresh CLfont objects.
	/// </summary>
	public static void unloadFontsForCurrentLanguage()
	{
		switch (CLgame2strings.getLanguage())
		{
		case e_language.LANGUAGE_ENGLISH:
		case e_language.LANGUAGE_US_ENGLISH:
		case e_language.LANGUAGE_FRENCH:
		case e_language.LANGUAGE_ITALIAN:
		case e_language.LANGUAGE_GERMAN:
		case e_language.LANGUAGE_SPANISH:
		case e_language.LANGUAGE_NUM:
			if (efigs_small!=null)
			{
				efigs_small.unload();
				efigs_small = null;
			}
			if (efigs_large!=null)
			{
				efigs_large.unload();
				efigs_large = null;
			}
			break;
		case e_language.LANGUAGE_CHINESE:
			if (chinese_small!=null)
			{
				chinese_small.unload();
				chinese_small = null;
			}
			if (chinese_large!=null)
			{
				chinese_large.unload();
				chinese_large = null;
			}
			break;
		case e_language.LANGUAGE_JAPANESE:
			if (japanese_small!=null)
			{
				japanese_small.unload();
				japanese_small = null;
			}
			if (japanese_large!=null)
			{
				japanese_large.unload();
				japanese_large = null;
			}
			break;
		case e_language.LANGUAGE_KOREAN:
			if (korean_small!=null)
			{
				korean_small.unload();
				korean_small = null;
			}
			if (korean_large!=null)
			{
				korean_large.unload();
				korean_large = null;
			}
			break;
		case e_language.LANGUAGE_NONE:
			break;
		}
	}

	/// <summary>
	/// Sizes above 18 take the large font: 18 returns the small one, 18.5 the large. The result is
	/// null if that slot was never loaded or was unloaded.
	/// </summary>
	public static CLfont getFont1(float fontSize)
	{
		switch (CLgame2strings.getLanguage())
		{
		case e_language.LANGUAGE_ENGLISH:
		case e_language.LANGUAGE_US_ENGLISH:
		case e_language.LANGUAGE_FRENCH:
		case e_language.LANGUAGE_ITALIAN:
		case e_language.LANGUAGE_GERMAN:
		case e_language.LANGUAGE_SPANISH:
		case e_language.LANGUAGE_NUM:
			if (fontSize>18)
				return efigs_large;
			else
				return efigs_small;
		case e_language.LANGUAGE_CHINESE:
			if (fontSize>18)
				return chinese_large;
			else
				return chinese_small;
		case e_language.LANGUAGE_JAPANESE:
			if (fontSize>18)
				return japanese_large;
			else
				return japanese_small;
		case e_language.LANGUAGE_KOREAN:
			if (fontSize>18)
				return korean_large;
			else
				return korean_small;
		case e_language.LANGUAGE_NONE:
			break;
		}

		// Reached for LANGUAGE_NONE and any language value not listed above.
		return null;
	}
}
