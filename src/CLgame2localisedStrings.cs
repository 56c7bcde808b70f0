public partial class CLgame2localisedStrings 
{
	/// <summary>
	/// All eight arrays are static, so each is shared by every caller, and each starts as null
	/// because none is initialised here.
	/// </summary>
	public static localisedString[] localisedStrings_e;
	public static localisedString[] localisedStrings_f;
	public static localisedString[] localisedStrings_i;
	public static localisedString[] localisedStrings_g;
	public static localisedString[] localisedStrings_s;
	public static localisedString[] localisedStrings_c;
	public static localisedString[] localisedStrings_j;
	public static localisedString[] localisedStrings_k;
}
