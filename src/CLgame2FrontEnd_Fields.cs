/*
 * Declares the constants, per-instance state and static tables of the front-end partial class. The
 * constants set the sizes of the spoke geometry, the text buffers and the level-select grid. The
 * fields hold the title page, level select, options, reset dialog, profile, credits, terms,
 * privacy and achievements pages, each with its own widgets, fonts and poly buffers, plus scroll
 * and touch tracking. Most fields start at their language defaults; the letter and angle arrays,
 * the appearance definitions and lastDist are allocated by field initializers, and the two static
 * tables exist once the type is loaded. The achievement table holds 25 entries, each with icon
 * texture coordinates in steps of 160 and a chapterAvailable value from 0 to 3.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;

public partial class CLgame2FrontEnd
{
    /// <summary>
    /// Must stay equal to the length of profileStatLabels, which holds exactly 24 label IDs.
    /// </summary>
    const int NUM_PROFILE_STATS = 24;
    /// <summary>
    /// Both numVertices and numIndices scale with this value, so changing it resizes the spoke
    /// geometry.
    /// </summary>
    const int numSpokes = 10;
    /// <summary>
    /// Five vertices per spoke: 10 * 5 = 50.
    /// </summary>
    const int numVertices = (numSpokes * 5);
    /// <summary>
    /// Nine indices per spoke: 10 * 3 * 3 = 90.
    /// </summary>
    const int numIndices = (numSpokes * 3 * 3);
    /// <summary>
    /// 408 vertices and 612 indices are in the same 4:6 ratio used by the text limits: 408 / 4 =
    /// 102 groups, and 102 * 6 = 612.
    /// </summary>
    const int maxVertices = 408;
    const int maxIndices = 612;
    /// <summary>
    /// Every character costs four vertices and six indices, so 418 characters need 1672 vertices
    /// and 2508 indices.
    /// </summary>
    const int maxCharacters = 418;
    const int maxVertices_text = maxCharacters * 4;
    const int maxIndices_text = maxCharacters * 6;
    /// <summary>
    /// Three rows of eight give 24 level slots on each level-select page.
    /// </summary>
    const int levelSelect_numRows = 3;
    const int levelSelect_numLevelsPerRow = 8;
    /// <summary>
    /// Both gaps are zero, so level icons sit edge to edge with no spacing added between columns or
    /// rows.
    /// </summary>
    const float levelSelect_gapX = 0.0f;
    const float levelSelect_gapY = 0.0f;
    const float creditsTotalHeight = 2400.0f;
    /// <summary>
    /// Each terms buffer allows 2400 characters, which gives 9600 vertices and 14400 indices at
    /// four vertices and six indices per character.
    /// </summary>
    const int tosMaxPolyBuffers = 20;
    const int tosMaxCharacters = 2400;
    const int tosMaxVerts = tosMaxCharacters * 4;
    const int tosMaxIndices = tosMaxCharacters * 6;
    /// <summary>
    /// Integer division gives 20 / 2 = 10 privacy buffers; this follows tosMaxPolyBuffers and
    /// rounds down if it is ever odd.
    /// </summary>
    const int ppMaxPolyBuffers = tosMaxPolyBuffers / 2;
    /// <summary>
    /// The privacy page uses the same 2400-character limit per buffer as the terms page, so its
    /// vertex and index limits are also 9600 and 14400.
    /// </summary>
    const int ppMaxCharacters = 2400;
    const int ppMaxVerts = ppMaxCharacters * 4;
    const int ppMaxIndices = ppMaxCharacters * 6;
    /// <summary>
    /// A fixed point size for achievement description text, separate from the fonts stored in the
    /// font fields.
    /// </summary>
    const float achievementDescriptionFontSize = 26.0f;

    CLgame2FrontEndDelegate game2FrontEndDelegate;
    e_frontEndPage frontEndPage;
    float age;

    /// <summary>
    /// Spoke geometry is kept as raw float positions, byte colors and ushort indices. A ushort
    /// index can address at most 65536 vertices, far more than the 50 that numVertices allows.
    /// </summary>
    VertexBuffer spokeVertices;
    float[] spokePositions;
    byte[] spokeColors;
    ushort[] indices;

    /// <summary>
    /// Each letter array has ten slots. The size is a literal 10, not numSpokes, so these arrays do
    /// not grow if numSpokes changes.
    /// </summary>
    float[] letterPhase = new float[10];
    float[] letterPhaseDelta = new float[10];
    int[] letterSpinning = new int[10];

    ushort twistPilotLogoTexID;

    CLuiFancyText startLabel;
    CLuiText copyrightLabel;
    CLuiButton levelSelectButton;
    CLuiButton optionsButton;
    CLuiButton achievementsButton;

    int numPages;
    float currentOffset;
    float targetOffset;
    float offsetChange;
    bool moving;

    CLuiFancyText selectLevelLabel;
    CLuiButton backButton;
    CLuiButton prevChapterButton;
    CLuiButton nextChapterButton;

    /// <summary>
    /// Each appearance definition is paired with the ushort texture ID declared after it. The
    /// definitions are allocated for every instance, so they are never null, while the IDs start at
    /// 0.
    /// </summary>
    CLgame2appearanceDef levelUnlockedAppearanceDef = new CLgame2appearanceDef();
    ushort levelUnlockedTexID;
    CLgame2appearanceDef levelLockedAppearanceDef = new CLgame2appearanceDef();
    ushort levelLockedTexID;
    CLgame2appearanceDef starOffAppearanceDef = new CLgame2appearanceDef();
    ushort starOffTexID;
    CLgame2appearanceDef starOnAppearanceDef = new CLgame2appearanceDef();
    ushort starOnTexID;
    CLgame2appearanceDef platinumStarOnAppearanceDef = new CLgame2appearanceDef();
    ushort platinumStarOnTexID;
    CLgame2appearanceDef totalStarsAppearanceDef = new CLgame2appearanceDef();
    ushort totalStarsTexID;
    CLgame2appearanceDef totalPlatinumStarsAppearanceDef = new CLgame2appearanceDef();
    ushort totalPlatinumStarsTexID;
    CLgame2appearanceDef totalTimeAppearanceDef = new CLgame2appearanceDef();
    ushort totalTimeTexID;
    /// <summary>
    /// Another ten-slot array sized by the literal 10 rather than by numSpokes.
    /// </summary>
    float[] angleRad = new float[10];
    /// <summary>
    /// The three chapter buffer arrays start null and have no size set here.
    /// </summary>
    CLpolyBuffer_pos3fst2fcol4ub[] chapterPolyBuffers;
    CLpolyBuffer_pos3fst2fcol4ub[] chapterText1PolyBuffers;
    CLpolyBuffer_pos3fst2fcol4ub[] chapterText2PolyBuffers;

    CLuiFancyText optionsTitleLabel;
    CLuiButton soundButton;
    CLuiButton musicButton;
    CLuiTextButton languageButton;
    CLuiTextButton resetButton;
    CLuiTextButton creditsButton;
    CLuiTextButton tosButton;
    CLuiTextButton ppButton;
    CLuiButton optionsBackButton;
    CLuiTextButton platinum23Button;
    CLuiTextButton progress23Button;
    CLuiTextButton progressButton;
    CLuiTextButton unlockButton;

    /// <summary>
    /// The reset confirmation has its own background and yes/no dialog, separate from the options
    /// widgets.
    /// </summary>
    CLuiBackground resetGameBackground;
    CLuiYesNoDialog resetGameDialog;
    CLuiTextButton levelSelectUpgradeButton;

    CLuiFancyText profileTitleLabel;
    CLuiButton profileBackButton;

    /// <summary>
    /// The profile page has its own font and a single poly buffer, not an array like the terms and
    /// privacy pages.
    /// </summary>
    CLfont profileFont;
    CLpolyBuffer_pos3fst2fcol4ub profilePolyBuffer;

    /// <summary>
    /// These level-select measurements are ordinary fields rather than constants, unlike the zero
    /// gaps and the row and column counts, so they can be set at run time.
    /// </summary>
    float profileStatSpacing;
    float levelSelect_iconHeight;
    float levelSelect_iconWidth;
    float levelSelect_totalWidth;
    float levelSelect_totalHeight;
    float levelSelect_startY;
    /// <summary>
    /// Static, so every instance shares this value and it outlives any single front-end object; it
    /// starts at 0.0.
    /// </summary>
    static double lastFinishTime = 0.0;

    /// <summary>
    /// Static table of 24 string IDs. The first ten are single totals and counts; the other
    /// fourteen form seven USES/TIME pairs (grow, shrink, slow, fast, freeze, reverse, ring
    /// magnet), each count followed by its time.
    /// </summary>
    static e_stringNum[] profileStatLabels =
    {
        e_stringNum.STRING_PROFILE_TOTAL_TIME_LABEL,
        e_stringNum.STRING_PROFILE_LEVELS_COMPLETED_LABEL,
        e_stringNum.STRING_PROFILE_STARS_COLLECTED_LABEL,
        e_stringNum.STRING_PROFILE_PLATINUMS_LABEL,
        e_stringNum.STRING_PROFILE_RESTARTS_LABEL,
        e_stringNum.STRING_PROFILE_FAILURES_LABEL,
        e_stringNum.STRING_PROFILE_RINGS_LIFETIME_LABEL,
        e_stringNum.STRING_PROFILE_DISTANCE_LABEL,
        e_stringNum.STRING_PROFILE_ROTATIONS_LABEL,
        e_stringNum.STRING_PROFILE_COLLISIONS_LABEL,
        e_stringNum.STRING_PROFILE_GROW_USES_LABEL,
        e_stringNum.STRING_PROFILE_GROW_TIME_LABEL,
        e_stringNum.STRING_PROFILE_SHRINK_USES_LABEL,
        e_stringNum.STRING_PROFILE_SHRINK_TIME_LABEL,
        e_stringNum.STRING_PROFILE_SLOW_USES_LABEL,
        e_stringNum.STRING_PROFILE_SLOW_TIME_LABEL,
        e_stringNum.STRING_PROFILE_FAST_USES_LABEL,
        e_stringNum.STRING_PROFILE_FAST_TIME_LABEL,
        e_stringNum.STRING_PROFILE_FREEZE_USES_LABEL,
        e_stringNum.STRING_PROFILE_FREEZE_TIME_LABEL,
        e_stringNum.STRING_PROFILE_REVERSE_USES_LABEL,
        e_stringNum.STRING_PROFILE_REVERSE_TIME_LABEL,
        e_stringNum.STRING_PROFILE_RING_MAGNET_USES_LABEL,
        e_stringNum.STRING_PROFILE_RING_MAGNET_TIME_LABEL
    }; // profileStatLabels

    creditsLine[] creditsLines; // built by the constructor

    /// <summary>
    /// The credits page has its own back button, font, single poly buffer and vertical offset.
    /// </summary>
    CLuiButton creditsBackButton;
    CLfont creditsFont;
    CLpolyBuffer_pos3fst2fcol4ub creditsPolyBuffer;
    float creditsOffsetY;

    /// <summary>
    /// The terms and privacy paragraph arrays start explicitly null, which is the same value an
    /// array field gets by default.
    /// </summary>
    feParagraph[] tosParagraphs = null;

    CLpolyBuffer_pos3fst2fcol4ub[] tosPolyBuffers;
    CLuiButton tosBackButton;

    feParagraph[] ppParagraphs = null;
    CLpolyBuffer_pos3fst2fcol4ub[] ppPolyBuffers;
    CLuiButton ppBackButton;

    /// <summary>
    /// The achievements page keeps two poly buffers: one for icons and one for text drawn with
    /// achievementsFont.
    /// </summary>
    CLuiFancyText achievementsTitleLabel;
    CLuiButton achievementsBackButton;
    CLuiButton achievementsStatsButton;
    CLpolyBuffer_pos3fst2fcol4ub achievementIconsPolyBuffer;

    CLfont achievementsFont;
    CLpolyBuffer_pos3fst2fcol4ub achievementsPolyBuffer;
    /// <summary>
    /// Starts as NONE rather than any real page.
    /// </summary>
    e_frontEndPage achievementsPreviousMenu = e_frontEndPage.NONE;
    ushort achievementTextureID;

    /// <summary>
    /// The scroll view keeps a current offset and a target offset together with its height; the
    /// touch fields store the last touch in X and Y.
    /// </summary>
    float scrollViewOffsetY;
    float scrollViewTargetOffsetY;
    float scrollViewHeight;
    float lastTouch_glX;
    float lastTouch_glY;
    /// <summary>
    /// A four-element array allocated for every instance, paired with thisTouchDist for the current
    /// reading.
    /// </summary>
    float[] lastDist = new float[4];
    float thisTouchDist;

    bool loadHack = true; // avoid first frame (draw clear) having no polybuffers loaded

    /// <summary>
    /// A position-and-texture-coordinate buffer with no color channel, unlike the pos3fst2fcol4ub
    /// buffers used for pages and text.
    /// </summary>
    CLpolyBuffer_pos3fst2f logoPolyBuffer;

    /// <summary>
    /// Static, so it starts false only once for the type and is shared by every front-end instance
    /// rather than reset when a new one is made.
    /// </summary>
    static bool playedOnce = false;

    // Twist Pilot's achievements: icons as CLgame2's achievement dialogs draw them
    static achievementDef[] achievementDefs =
    {
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_CLEANRUN, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_CLEANRUN, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CLEANRUN, iconTextureX=0, iconTextureY=160, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_PLATINUM, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM, iconTextureX=0, iconTextureY=480, platinum=true, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_RETAILTHERAPY, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_RETAILTHERAPY, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_RETAILTHERAPY, iconTextureX=160, iconTextureY=480, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_TRIPLECLEAN, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_TRIPLECLEAN, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TRIPLECLEAN, iconTextureX=480, iconTextureY=640, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_HOTSTREAK, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_HOTSTREAK, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_HOTSTREAK, iconTextureX=320, iconTextureY=160, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_NUCLEARSTREAK, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_NUCLEARSTREAK, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_NUCLEARSTREAK, iconTextureX=0, iconTextureY=320, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_TIMEWASTER, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_TIMEWASTER, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TIMEWASTER, iconTextureX=160, iconTextureY=640, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_TOUCHYFEELY, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_TOUCHYFEELY, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TOUCHYFEELY, iconTextureX=320, iconTextureY=640, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_HOPELESSHATTRICK, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_HOPELESSHATTRICK, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_HOPELESSHATTRICK, iconTextureX=160, iconTextureY=160, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_SLOWANDSTEADY, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_SLOWANDSTEADY, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_SLOWANDSTEADY, iconTextureX=640, iconTextureY=480, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_SPEEDFREAK, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_SPEEDFREAK, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_SPEEDFREAK, iconTextureX=800, iconTextureY=480, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_MINIMARVEL, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_MINIMARVEL, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_MINIMARVEL, iconTextureX=640, iconTextureY=160, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_BIGBERTHA, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_BIGBERTHA, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_BIGBERTHA, iconTextureX=160, iconTextureY=0, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_REVERSERAMPAGE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_REVERSERAMPAGE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_REVERSERAMPAGE, iconTextureX=320, iconTextureY=480, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_RINGFREE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_RINGFREE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_RINGFREE, iconTextureX=480, iconTextureY=480, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_CHAPTER1COMPLETE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER1COMPLETE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER1COMPLETE, iconTextureX=320, iconTextureY=0, platinum=false, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_CHAPTER2COMPLETE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER2COMPLETE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER2COMPLETE, iconTextureX=480, iconTextureY=0, platinum=false, chapterAvailable=1},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_CHAPTER3COMPLETE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER3COMPLETE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER3COMPLETE, iconTextureX=640, iconTextureY=0, platinum=false, chapterAvailable=2},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_CHAPTER4COMPLETE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER4COMPLETE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER4COMPLETE, iconTextureX=800, iconTextureY=0, platinum=false, chapterAvailable=3},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_TRIPLE_PLATINUM, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_TRIPLE_PLATINUM, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TRIPLE_PLATINUM, iconTextureX=0, iconTextureY=800, platinum=true, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER1, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER1, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER1, iconTextureX=160, iconTextureY=320, platinum=true, chapterAvailable=0},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER2, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER2, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER2, iconTextureX=320, iconTextureY=320, platinum=true, chapterAvailable=1},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER3, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER3, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER3, iconTextureX=480, iconTextureY=320, platinum=true, chapterAvailable=2},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER4, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER4, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER4, iconTextureX=640, iconTextureY=320, platinum=true, chapterAvailable=3},
        new achievementDef() {achID=e_achievementID.ACHIEVEMENT_ID_NO_SPIDER_SENSE, titleStringNum=e_stringNum.STRING_ACHIEVEMENT_TITLE_NO_SPIDER_SENSE, descriptionStringNum=e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_NO_SPIDER_SENSE, iconTextureX=800, iconTextureY=160, platinum=false, chapterAvailable=0},
    };

} // CLgame2FrontEnd
