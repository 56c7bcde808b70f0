using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;

public partial class CLgame2FrontEnd
{
    const int NUM_PROFILE_STATS = 24;
    const int numSpokes = 10;
    const int numVertices = (numSpokes * 5);
    const int numIndices = (numSpokes * 3 * 3);
    const int maxVertices = 408;
    const int maxIndices = 612;
    const int maxCharacters = 418;
    const int maxVertices_text = maxCharacters * 4;
    const int maxIndices_text = maxCharacters * 6;
    const int levelSelect_numRows = 3;
    const int levelSelect_numLevelsPerRow = 8;
    const float levelSelect_gapX = 0.0f;
    const float levelSelect_gapY = 0.0f;
    const float creditsTotalHeight = 2400.0f;
    const int tosMaxPolyBuffers = 20;
    const int tosMaxCharacters = 2400;
    const int tosMaxVerts = tosMaxCharacters * 4;
    const int tosMaxIndices = tosMaxCharacters * 6;
    const int ppMaxPolyBuffers = tosMaxPolyBuffers / 2;
    const int ppMaxCharacters = 2400;
    const int ppMaxVerts = ppMaxCharacters * 4;
    const int ppMaxIndices = ppMaxCharacters * 6;
    const float achievementDescriptionFontSize = 26.0f;

    CLgame2FrontEndDelegate game2FrontEndDelegate;
    e_frontEndPage frontEndPage;
    float age;

    VertexBuffer spokeVertices;
    float[] spokePositions;
    byte[] spokeColors;
    ushort[] indices;

    float[] letterPhase;
    float[] letterPhaseDelta;
    int[] letterSpinning;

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

    CLgame2appearanceDef levelUnlockedAppearanceDef;
    ushort levelUnlockedTexID;
    CLgame2appearanceDef levelLockedAppearanceDef;
    ushort levelLockedTexID;
    CLgame2appearanceDef starOffAppearanceDef;
    ushort starOffTexID;
    CLgame2appearanceDef starOnAppearanceDef;
    ushort starOnTexID;
    CLgame2appearanceDef platinumStarOnAppearanceDef;
    ushort platinumStarOnTexID;
    CLgame2appearanceDef totalStarsAppearanceDef;
    ushort totalStarsTexID;
    CLgame2appearanceDef totalPlatinumStarsAppearanceDef;
    ushort totalPlatinumStarsTexID;
    CLgame2appearanceDef totalTimeAppearanceDef;
    ushort totalTimeTexID;
    float[] angleRad;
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

    CLuiBackground resetGameBackground;
    CLuiYesNoDialog resetGameDialog;
    CLuiTextButton levelSelectUpgradeButton;

    CLuiFancyText profileTitleLabel;
    CLuiButton profileBackButton;

    CLfont profileFont;
    CLpolyBuffer_pos3fst2fcol4ub profilePolyBuffer;

    float profileStatSpacing;
    float levelSelect_iconHeight;
    float levelSelect_iconWidth;
    float levelSelect_totalWidth;
    float levelSelect_totalHeight;
    float levelSelect_startY;
    static double lastFinishTime = 0.0;

    static e_stringNum[] profileStatLabels =
    {
        e_stringNum.PROFILESTATSNUMLEVELS,
        e_stringNum.PROFILESTATSNUMUNLOCKED,
        e_stringNum.PROFILESTATSSTARS,
        e_stringNum.PROFILESTATSSTARSOUTOF,
        e_stringNum.PROFILESTATSPLATINUMSTARS,
        e_stringNum.PROFILESTATSPRATINUMSTARSOUTOF,
        e_stringNum.PROFILESTATSTOTALTIME,
        e_stringNum.PROFILESTATSTIMEOUTOF,
        e_stringNum.PROFILESTATSNONE,
        e_stringNum.PROFILESTATSNUMLEVELS,
        e_stringNum.PROFILESTATSLEVEL,
        e_stringNum.PROFILESTATSBESTTIME,
        e_stringNum.PROFILESTATSDASH,
        e_stringNum.PROFILESTATSPARTIME,
        e_stringNum.PROFILESTATSNUMOFSTARS,
        e_stringNum.PROFILEDETAILSTOTALTIME,
        e_stringNum.PROFILEDETAILSPAR,
        e_stringNum.PROFILEDETAILSMEDALS,
        e_stringNum.PROFILEDETAILSBEST,
        e_stringNum.PROFILEDETAILSNONE,
        e_stringNum.PROFILEDETAILSNOTYET,
        e_stringNum.PROFILESTATSLEVELUNLOCKED,
        e_stringNum.PROFILESTATSPERCENTCOMPLETE,
        e_stringNum.PROFILESTATSSTARS
    }; // profileStatLabels

    creditsLine[] creditsLines =
    {
        new creditsLine(e_stringNum.CREDITSCREATEDBY, 1),
        new creditsLine(e_stringNum.CREDITSNAME0 , 0),
        new creditsLine(e_stringNum.CREDITSNAME1 , 0),
        new creditsLine(e_stringNum.CREDITSNAME2 , 0),
        new creditsLine(e_stringNum.CREDITSNAME3 , 0),
        new creditsLine(e_stringNum.CREDITSNAME4 , 0),
        new creditsLine(e_stringNum.CREDITSNAME5 , 0),
        new creditsLine(e_stringNum.CREDITSNAME6 , 0),

        new creditsLine(e_stringNum.CREDITSMUSICBY, 1),
        new creditsLine(e_stringNum.CREDITSMUSIC0, 0),
        new creditsLine(e_stringNum.CREDITSMUSIC1, 0),
        new creditsLine(e_stringNum.CREDITSMUSIC2, 0),
        new creditsLine(e_stringNum.CREDITSMUSIC3, 0),
        new creditsLine(e_stringNum.CREDITSMUSIC4, 0),

        new creditsLine(e_stringNum.CREDITSSIGNSBY, 1),
        new creditsLine(e_stringNum.CREDITSSIGNS0, 0),
        new creditsLine(e_stringNum.CREDITSSIGNS1, 0),
        new creditsLine(e_stringNum.CREDITSSIGNS2, 0),

        new creditsLine(e_stringNum.CREDITSSPECIALTHANKS, 1),
        new creditsLine(e_stringNum.CREDITSTHANKS0, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS1, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS2, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS3, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS4, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS5, 0),

        new creditsLine(e_stringNum.CREDITSFONTBY, 1),
        new creditsLine(e_stringNum.CREDITSFONT0, 0),
        new creditsLine(e_stringNum.CREDITSFONT1, 0),

        new creditsLine(e_stringNum.CREDITSFONTBY, 1),
        new creditsLine(e_stringNum.CREDITSFONT0, 0),
        new creditsLine(e_stringNum.CREDITSFONT1, 0),

        new creditsLine(e_stringNum.CREDITSSPECIALTHANKS, 1),
        new creditsLine(e_stringNum.CREDITSTHANKS7, 0),
        new creditsLine(e_stringNum.CREDITSTHANKS8, 0),

        new creditsLine(e_stringNum.CREDITSFONTBY, 1),
        new creditsLine(e_stringNum.CREDITSFONT2, 0),
        new creditsLine(e_stringNum.CREDITSFONT3, 0)
    }; // creditsLines

    CLuiButton creditsBackButton;
    CLfont creditsFont;
    CLpolyBuffer_pos3fst2fcol4ub creditsPolyBuffer;
    float creditsOffsetY;

    feParagraph[] tosParagraphs = null;

    CLpolyBuffer_pos3fst2fcol4ub[] tosPolyBuffers;
    CLuiButton tosBackButton;

    feParagraph[] ppParagraphs = null;
    CLpolyBuffer_pos3fst2fcol4ub[] ppPolyBuffers;
    CLuiButton ppBackButton;

    CLuiFancyText achievementsTitleLabel;
    CLuiButton achievementsBackButton;
    CLuiButton achievementsStatsButton;
    CLpolyBuffer_pos3fst2fcol4ub achievementIconsPolyBuffer;

    CLfont achievementsFont;
    CLpolyBuffer_pos3fst2fcol4ub achievementsPolyBuffer;
    e_frontEndPage achievementsPreviousMenu = e_frontEndPage.NONE;
    ushort achievementTextureID;

    float scrollViewOffsetY;
    float scrollViewTargetOffsetY;
    float scrollViewHeight;
    float lastTouch_glX;
    float lastTouch_glY;
    float[] lastDist = null;
    float thisTouchDist;

    bool loadHack = true; // avoid first frame (draw clear) having no polybuffers loaded

    CLpolyBuffer_pos3fst2f logoPolyBuffer;

    static bool playedOnce = false;

    struct achievementDef
    {
        public e_stringNum title;  // name of achievement
        public e_stringNum desc;   // achievement description
        public KanjiPackAchieve achieveID;
        public int sortOrder;       // sort order of display
    }

    static achievementDef[] achievementDefs =
    {
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_JAPAN, desc=e_stringNum.ACHIEVEMENTDESC_JAPAN, achieveID=KanjiPackAchieve.ACHIEVE_ID_ENTER_AREA_86, sortOrder=0},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_FACES, desc=e_stringNum.ACHIEVEMENTDESC_FACES, achieveID=KanjiPackAchieve.ACHIEVE_ID_ENTER_AREA_89, sortOrder=1},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_BUZZSKYLINE, desc=e_stringNum.ACHIEVEMENTDESC_BUZZSKYLINE, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_AREA86_SECRET_SIGN_BUZZ_SKYLINE, sortOrder=2},

        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_EXPO, desc=e_stringNum.ACHIEVEMENTDESC_EXPO, achieveID=KanjiPackAchieve.ACHIEVE_ID_ENTER_AREA_172, sortOrder=3},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_ISLAND, desc=e_stringNum.ACHIEVEMENTDESC_ISLAND, achieveID=KanjiPackAchieve.ACHIEVE_ID_ENTER_AREA_211, sortOrder=4},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_ANYLOCAL, desc=e_stringNum.ACHIEVEMENTDESC_ANYLOCAL, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_SECRET_SIGN_PURPLE_ANY_AREA, sortOrder=5},

        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_LOCAL, desc=e_stringNum.ACHIEVEMENTDESC_LOCAL, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_AREA86_SECRET_SIGN_HIGH_WAY, sortOrder=6},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_DYE, desc=e_stringNum.ACHIEVEMENTDESC_DYE, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_AREA89_SECRET_SIGN_DYE, sortOrder=7},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_MR_TWIST, desc=e_stringNum.ACHIEVEMENTDESC_MR_TWIST, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_AREA172_SECRET_SIGN_MR__TWIST, sortOrder=8},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_CRASH_TEST, desc=e_stringNum.ACHIEVEMENTDESC_CRASH_TEST, achieveID=KanjiPackAchieve.ACHIEVE_ID_FIND_AREA211_SECRET_SIGN_CRASH__TEST, sortOrder=9},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_COMPLETE_ALL_STAGES, desc=e_stringNum.ACHIEVEMENTDESC_COMPLETE_ALL_STAGES, achieveID=KanjiPackAchieve.ACHIEVE_ID_COMPLETE_ALL_STAGES, sortOrder=10},
        new achievementDef() {title=e_stringNum.ACHIEVEMENTTITLE_PLATINUM_ALL_STAGES, desc=e_stringNum.ACHIEVEMENTDESC_PLATINUM_ALL_STAGES, achieveID=KanjiPackAchieve.ACHIEVE_ID_PLATINUM_ALL_STAGES, sortOrder=11},
    };

} // CLgame2FrontEnd
