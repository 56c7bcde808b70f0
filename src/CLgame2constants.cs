/// <summary>
/// Gathers build-wide settings and shared numeric tables: load-stage bit flags, angle constants
/// from the platform's Sce.PlayStation.Core.FMath, a four-float texture rectangle, feature
/// switches, level counts, packed colours, and the tagged values that CLbitStream writes as file
/// content types and chunk types. Apart from the texture rectangle's fields, every value is a
/// compile-time constant or an enum member, and nothing holds state.
/// </summary>
public class CLloadFlags
{
	/// <summary>
	/// Each flag owns one bit, so several can be ORed into one int; the next free bit is 1 &lt;&lt;
	/// 4.
	/// </summary>
	public const int LOADFLAG_BOOT = (1 << 0);
	public const int LOADFLAG_GAME2_FRONTEND = (1 << 1);
	public const int LOADFLAG_GAME2_GAME = (1 << 2);
	public const int LOADFLAG_TEST = (1 << 3);
}

public class CLconstants
{
	/// <summary>
	/// PI/2 and 2·PI as single-precision floats from the platform math library.
	/// </summary>
	public const float HALFPI = Sce.PlayStation.Core.FMath.PI_OVER_2;
	public const float TWOPI = Sce.PlayStation.Core.FMath.TWO_PI;
}

public class CLtextureCoords
{
	public float s1;
	public float t1;
	public float s2;
	public float t2;
}

public class CLgame2constants
{	
	public const bool ENABLE_MIPMAPS = true;

	// Whether or not this is a release build
	public const bool RELEASE_BUILD = true;

	public const string BUILD_ID = "1.05";
	
	// Set to true to remove certain features for light version
	public const bool LITE_VERSION = false;

	public const float FPS = 60.0f;

	public const int NUM_CHAPTERS_G2 = 3;
	public const int NUM_LEVELS_PER_GROUP_G2 = 8;
	public const int NUM_GROUPS_PER_CHAPTER_G2 = 3;
	/// <summary>
	/// Works out to 8 × 3 = 24 levels per chapter.
	/// </summary>
	public const int NUM_LEVELS_PER_CHAPTER_G2 = (NUM_LEVELS_PER_GROUP_G2 * 
		                                          NUM_GROUPS_PER_CHAPTER_G2);
	public const int NUM_STARS_TO_UNLOCK_GROUP_G2 = 12;

	public const string APP_ID = "YOUR_APP_ID";
	public const int APP_VERSION = 2;
	public const int RATING_REMIND_ME_LATER_MIN_LEVELS = 10;
	public const int RATING_REMIND_ME_LATER_MIN_DAYS = 2;

	// Enable this to hide the level editing buttons from end users
	public const bool HIDE_G2_EDITOR = false;

    // Set this to true to use an experimental control scheme - click on the item to select it, then
    // click on the target position to set the direction of flight.
    public const bool USE_EXPERIMENTAL_CONTROL_SCHEME = false;

    // Enable this to make the store available within the game
    public const bool G2_STORE_ENABLED = false;

	/// <summary>
	/// Each colour packs four bytes. The first listed value goes into the top byte and the last
	/// into the low byte, which is 255 here and 0 in the _NOALPHA variants. Example: 70, 109, 134,
	/// 255 gives 0x466D86FF.
	/// </summary>
	public const uint G2_TEXT_BUTTON_COLOUR         = (70u<<24) | (109u<<16) | (134u<<8) | 255u;
	public const uint G2_TITLE_COLOUR               = (126u<<24)| (0u<<16)   | (168u<<8) | 255u;
	public const uint G2_TITLE_COLOUR_NOALPHA       = (126u<<24)| (0u<<16)   | (168u<<8) | 0u;
	public const uint G2_WHITE_COLOUR               = (255u<<24)| (255u<<16) | (255u<<8) | 255u;
	public const uint G2_WHITE_COLOUR_NOALPHA       = (255u<<24)| (255u<<16) | (255u<<8) | 0u;
	public const uint G2_BLACK_COLOUR               = (0u<<24)  | (0u<<16)   | (0u<<8)   | 255u;
	public const uint G2_RED_COLOUR                 = (245u<<24)| (0u<<16)   | (61u<<8)  | 255u;
	public const uint G2_RED_COLOUR_NOALPHA         = (245u<<24)| (0u<<16)   | (61u<<8)  | 0u;
	public const uint G2_DIALOG_TITLE_COLOUR        = (35u<<24) | (54u<<16)  | (67u<<8)  | 255u;
	public const uint G2_LOADING_TEXT_COLOUR        = (126u<<24)| (0u<<16)   | (168u<<8) | 255u;


	/// <summary>
	/// CLbitStream writes these as 8 unsigned bits, so values must stay below 256, and readers
	/// compare the byte they read against the expected member.
	/// </summary>
	public enum e_fileContentType
	{
		FILECONTENTTYPE_GAME2_MAP = 200,
		FILECONTENTTYPE_GAME2_SAVE_DATA = 201,
	};

	public enum e_fileChunkType
	{
		/// <summary>
		/// Chunk types are written as 10 unsigned bits, so every value must stay below 1024. Only
		/// the value reaches the file, so giving a new type one of the retired values listed here
		/// would make old files read as that type.
		/// </summary>
		FILECHUNKTYPE_TERMINATOR = 0,

		// Game2 map file chunks
		FILECHUNKTYPE_GAME2_MAP_HEADER_V1 = 600,
		FILECHUNKTYPE_GAME2_POINTS = 601,
		FILECHUNKTYPE_GAME2_POLYS = 602,
		FILECHUNKTYPE_GAME2_ITEM_DEFS = 603,
		FILECHUNKTYPE_GAME2_ITEM_DEF_V1 = 604,
		FILECHUNKTYPE_GAME2_ITEMS = 605,
		FILECHUNKTYPE_GAME2_ITEM_V1 = 606,
		FILECHUNKTYPE_GAME2_DEPRECATED_607 = 607,
		FILECHUNKTYPE_GAME2_ITEM_DEF_V2 = 608,
        FILECHUNKTYPE_GAME2_ITEM_V2 = 609,
        FILECHUNKTYPE_GAME2_MAP_HEADER_V2 = 610,
        FILECHUNKTYPE_GAME2_MAP_HEADER_V3 = 611,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEFS = 612,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF = 613,
        FILECHUNKTYPE_GAME2_MOVING_ITEMS = 614,
        FILECHUNKTYPE_GAME2_MOVING_ITEM = 615,
        FILECHUNKTYPE_GAME2_APPEARANCE_DEFS = 616,
        FILECHUNKTYPE_GAME2_APPEARANCE_DEF = 617,
        FILECHUNKTYPE_GAME2_MAP_HEADER_V4 = 618,
        FILECHUNKTYPE_GAME2_APPEARANCE_DEF_V3 = 619,
        FILECHUNKTYPE_GAME2_DEPRECATED_620 = 620,
        FILECHUNKTYPE_GAME2_TRIGGERS = 621,
        FILECHUNKTYPE_GAME2_TRIGGER_V1 = 622,
        FILECHUNKTYPE_GAME2_ITEM_DEF_V3 = 623,
        FILECHUNKTYPE_GAME2_ITEM_V3 = 624,
        FILECHUNKTYPE_GAME2_TRIGGER_V2 = 625,
        FILECHUNKTYPE_GAME2_DEPRECATED_626 = 626,
        FILECHUNKTYPE_GAME2_DEPRECATED_627 = 627,
        FILECHUNKTYPE_GAME2_DEPRECATED_628 = 628,
        FILECHUNKTYPE_GAME2_TRIGGER_V3 = 629,
        FILECHUNKTYPE_GAME2_DEPRECATED_630 = 630,
        FILECHUNKTYPE_GAME2_ITEM_V4 = 631,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V2 = 632,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V3 = 633,
        FILECHUNKTYPE_GAME2_DEPRECATED_634 = 634,
        FILECHUNKTYPE_GAME2_DEPRECATED_635 = 635,
        FILECHUNKTYPE_GAME2_DEPRECATED_636 = 636,
        FILECHUNKTYPE_GAME2_DEPRECATED_637 = 637,
        FILECHUNKTYPE_GAME2_DEPRECATED_638 = 638,
        FILECHUNKTYPE_GAME2_DEPRECATED_639 = 639,
        FILECHUNKTYPE_GAME2_DEPRECATED_640 = 640,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V4 = 641,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V5 = 642,
        FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V6 = 643,
        /// <summary>
        /// These three names carry the values 644, 645 and 646; the stream holds only the value.
        /// </summary>
        FILECHUNKTYPE_GAME2_DEPRECATED_641 = 644,
        FILECHUNKTYPE_GAME2_DEPRECATED_642 = 645,
        FILECHUNKTYPE_GAME2_DEPRECATED_643 = 646,

		// Game2 save files
		FILECHUNKTYPE_GAME2_SAVE_DATA_V5 = 626, // an older save chunk: its rating date is a float8, from V17 on 32 bits
		/// <summary>
		/// 647 and 648 continue after 646, so the next new chunk type would start at 649.
		/// </summary>
		FILECHUNKTYPE_GAME2_SAVE_DATA_V17 = 647,  
        FILECHUNKTYPE_GAME2_MAP_HEADER_V5 = 648,

	};
}
