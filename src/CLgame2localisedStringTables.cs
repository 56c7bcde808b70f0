// The part of CLgame2localisedStrings that fills its tables, in the form of localisedStrings_us
// (CLgame2strings.cs): the strings each language replaces, ended by (e_stringNum)(-1).
// Strings a table lacks fall back to English (CLgame2strings.getString).
public partial class CLgame2localisedStrings
{
	static CLgame2localisedStrings()
	{
		localisedStrings_e = languageButtonOnly("Language: ENGLISH");
		localisedStrings_f = languageButtonOnly("Langue : FRANÇAIS");
		localisedStrings_i = languageButtonOnly("Lingua: ITALIANO");
		localisedStrings_g = languageButtonOnly("Sprache: DEUTSCH");
		localisedStrings_s = languageButtonOnly("Idioma: ESPAÑOL");
		localisedStrings_c = languageButtonOnly("语言：中文");
		localisedStrings_j = languageButtonOnly("言語：日本語");
		localisedStrings_k = languageButtonOnly("언어: 한국어");
	}

	private static localisedString[] languageButtonOnly(string languageButtonLabel)
	{
		return new localisedString[]
		{
			new localisedString() { stringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON, theString = languageButtonLabel },
			new localisedString() { stringNum = (e_stringNum)(-1), theString = "" },
		};
	}
}
