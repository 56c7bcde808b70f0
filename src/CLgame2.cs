/*
 * Runs one level of the game from the 3-2-1 countdown to the results page. CLgame2 keeps a phase
 * state machine (countdown, playing, paused, death, success, fail). tick() advances the current
 * phase each frame, render() draws it, and the touch handlers turn finger movement into requested
 * movement on the shared player in CLgame2instance. tickGameAndEditor moves the player in capped,
 * subdivided steps, applies wall-hit damage, fires triggers and tutorials, and plays the shrinking
 * level-end animation that finally enters the success phase. gameStateStart scores the run, saves
 * progress and achievements and queues dialogs; tickSuccessPage and renderSuccessScreen then
 * reveal the results, and game2SubStateStart with dismissEndOfLevelDialog walks the dialog queue
 * before adding the end buttons. start() must run before tick or render, end() releases what start
 * acquired, and restart() resets the level in place, from the stored checkpoint when one exists.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

/// <summary>
/// Implements CLgame2ingameMenuDelegate so that the pause menu it creates can call back into
/// game2ingameMenuLevelSelect, game2ingameMenuRetry and game2ingameMenuContinue. Leaving the level
/// goes through the CLgame2Delegate passed to the constructor.
/// </summary>
public class CLgame2 : CLgame2ingameMenuDelegate
{
    /// <summary>
    /// Capacity of queuedDialogs, the list of end-of-level dialogs shown one after another;
    /// gameStateStart appends to it and dismissEndOfLevelDialog removes from the front.
    /// </summary>
    const int MAX_QUEUED_DIALOGS = 10;

    /// <summary>
    /// Number of tutorial banner slots; triggerTutorialWithText fills them round-robin, so a third
    /// tutorial takes over the slot of the first.
    /// </summary>
    const int MAX_ACTIVE_TUTORIALS = 2;
    /// <summary>
    /// Seconds a tutorial banner stays up; tickTutorials clears the slot once its timer passes
    /// this, and renderTutorial starts fading it TUTORIAL_DISAPPEAR_TIME earlier.
    /// </summary>
    const float TUTORIAL_DURATION = 3.0f;
    /// <summary>
    /// Divisor applied to the tutorial timer before renderTutorial's fade-in and growth mappings;
    /// at 1.0 the timer is used in seconds unchanged.
    /// </summary>
    const float TUTORIAL_APPEAR_TIME = 1.0f;
    /// <summary>
    /// Length of the closing window: in the last second of a banner renderTutorial maps
    /// (TUTORIAL_DURATION - timer) / this onto its fade, so alpha only falls during the final 0.5
    /// s.
    /// </summary>
    const float TUTORIAL_DISAPPEAR_TIME = 1.0f;
    /// <summary>
    /// When a new tutorial appears, other visible banners are jumped to TUTORIAL_DURATION minus
    /// this, so they vanish within 0.5 s. renderTutorial also uses it as the end of its input
    /// range, so a banner finishes growing and fading in after 0.5 s.
    /// </summary>
    const float TUTORIAL_FAST_DISAPPEAR_TIME = 0.5f;

    const int SWIPE_TUTORIAL_NUM_SAMPLES = 10;
    /// <summary>
    /// handleTouchEnded shows the swipe tutorial only once the running average touch duration is
    /// below this many seconds. The same 0.8 is also the base lifetime of the level-end fireworks
    /// in tickGameAndEditor.
    /// </summary>
    const float SWIPE_TUTORIAL_AVERAGE_DURATION_TO_TRIGGER = 0.8f;
    /// <summary>
    /// Running average swipe length, in world units after control-sensitivity scaling, that must be
    /// undercut before the swipe tutorial can fire.
    /// </summary>
    const float SWIPE_TUTORIAL_AVERAGE_LENGTH_TO_TRIGGER = 250.0f;
    const int SWIPE_TUTORIAL_LEVEL_TO_BEGIN_TESTING = 3;

    /// <summary>
    /// Window of the moving average of speed excess: each over-speed frame blends in its excess
    /// with weight 1/30 and keeps 29/30 of the old average.
    /// </summary>
    const float SWIPE_SPEED_TUTORIAL_NUM_SAMPLES = 30.0f;
    /// <summary>
    /// Average speed excess above which tutorial 18 triggers during play. Its value 80 is also
    /// reused as the achievement icon size, the smallest end-button length, and, minus 20, the
    /// player's shrink rate in the level-end animation, so changing it moves all of these.
    /// </summary>
    const float SWIPE_SPEED_TUTORIAL_THRESHOLD_TO_TRIGGER = 80.0f;
    /// <summary>
    /// Average speed excess above which a normal face switches to tired; its value 60 is also the
    /// cap on the results title font size.
    /// </summary>
    const float SWIPE_SPEED_THRESHOLD_FOR_TIRED_EXPRESSION = 60.0f;

    const int RING_MAGNET_BUTTON_START_CHAPTER = 0;
    const int RING_MAGNET_BUTTON_START_LEVEL = 7;

    /// <summary>
    /// Receives the level-select and next-level requests that take the game away from this screen.
    /// </summary>
    CLgame2Delegate game2Delegate;
    /// <summary>
    /// Pause menu; non-null only from pause() until one of the in-game menu callbacks, and ticked
    /// and drawn over the level while set.
    /// </summary>
    CLgame2ingameMenu ingameMenu;

    /// <summary>
    /// Top-level phases of a level; gameStateStart performs the entry work for each one.
    /// </summary>
    enum e_game2State
    {
        GAME2STATE_PAUSED,
        GAME2STATE_321,
        GAME2STATE_PLAYING,
        GAME2STATE_PLAYER_DEATH,
        GAME2STATE_LEVEL_END_SUCCESS,
        GAME2STATE_LEVEL_END_FAIL
    }
    e_game2State game2State;
    /// <summary>
    /// Seconds spent in the current phase. gameStateStart zeroes it on every entry except PAUSED,
    /// so a paused level keeps its countdown and GO timing.
    /// </summary>
    float game2StateAge;

    /// <summary>
    /// Steps of the results reveal and of the dialogs after success or failure. renderSuccessScreen
    /// compares these by integer order, so the success steps must stay in this sequence.
    /// </summary>
    enum e_game2SubState
    {
        GAME2SUBSTATE_SUCCESS_COMPLETE,
        GAME2SUBSTATE_SUCCESS_STARS,
        GAME2SUBSTATE_SUCCESS_PICKUPS,
        GAME2SUBSTATE_SUCCESS_PICKUPS_COUNT,
        GAME2SUBSTATE_SUCCESS_CLOCK,
        GAME2SUBSTATE_SUCCESS_TIME_TARGET,
        GAME2SUBSTATE_SUCCESS_TIME_ACTUAL,
        GAME2SUBSTATE_SUCCESS_TIME_BEST,
        GAME2SUBSTATE_SUCCESS_RESULT,
        GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT,
        GAME2SUBSTATE_SUCCESS_DIALOG,
        GAME2SUBSTATE_SUCCESS_BUTTONS,
        GAME2SUBSTATE_FAIL_DIALOG,
        GAME2SUBSTATE_FAIL_NORMAL
    }
    e_game2SubState game2SubState;
    /// <summary>
    /// TotalAge counts total time in the current sub-state, LastTotalAge keeps the previous frame's
    /// value for threshold-crossing tests, and GameAge counts game time; game2SubStateStart zeroes
    /// all three.
    /// </summary>
    float game2SubStateTotalAge;
    float game2SubStateLastTotalAge;
    float game2SubStateGameAge;

    /// <summary>
    /// One tutorial banner slot: the string it shows, whether it is on screen, and seconds since it
    /// appeared.
    /// </summary>
    private class tutorialData
    {
        public e_stringNum tutorialStringNum;
        public bool tutorialVisible;
        public float tutorialTimer;
    }

    /// <summary>
    /// Shown only during play; gameStateStart removes it on entering every other phase.
    /// </summary>
    CLuiButton pauseButton;
    CLuiButton levelSelectButton;
    CLuiButton retryButton;
    CLuiButton nextLevelButton;
    CLuiTextButton ringMagnetButton;
    /// <summary>
    /// One HUD icon per key type, indexed like game2player.numKeys.
    /// </summary>
    CLgame2button[] keyButtons;
    /// <summary>
    /// Target mid positions for keyButtons, packed in x,y pairs: entry 2*i is key i's x and 2*i+1
    /// its y. tickKeys eases each button toward its pair.
    /// </summary>
    float[] keyButtonTargetMidPos;
    /// <summary>
    /// Atlas regions for the four key icons, filled in the constructor and handed to keyButtons in
    /// start().
    /// </summary>
    CLgame2appearanceDef[] keyButtonAppearanceDefs = {new CLgame2appearanceDef(), new CLgame2appearanceDef(), new CLgame2appearanceDef(), new CLgame2appearanceDef()};
    UInt16 keysTexID;
    /// <summary>
    /// Current and target screen y of the ring counter. A target of screen height + 10 parks it
    /// just below the screen, where renderCollectiblesCount does not draw it.
    /// </summary>
    float collectiblesCountY;
    float collectiblesCountTargetY;
    UInt16 playerTexID;
    UInt16 edgeTexID;
    UInt16 shadowFgTexID;
    UInt16 shadowEdgeTexID;
    UInt16 collectiblesIconTexID;
    /// <summary>
    /// Results-screen sprites: each appearance def holds an atlas region set in start(), and the
    /// paired ID is the retained texture for that atlas.
    /// </summary>
    CLgame2appearanceDef resultsStarOffAppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsStarOffTexID;
    CLgame2appearanceDef resultsStarOnAppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsStarOnTexID;
    CLgame2appearanceDef resultsPlatinumStarAppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsPlatinumStarTexID;
    CLgame2appearanceDef resultsIcon1AppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsIcon1TexID;
    CLgame2appearanceDef resultsImprovedAppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsImprovedTexID;
    CLgame2appearanceDef resultsBigClockAppearanceDef = new CLgame2appearanceDef();
    UInt16 resultsBigClockTexID;
    /// <summary>
    /// Dialog currently showing the front of queuedDialogs; created in game2SubStateStart and freed
    /// by dismissEndOfLevelDialog.
    /// </summary>
    CLuiDialog endOfLevelDialog;
    /// <summary>
    /// targetZoom is where the camera zoom is heading; currentZoom moves 2% of the gap per
    /// tickCamera call and also sizes the visible world rectangle used for culling.
    /// </summary>
    float targetZoom;
    float currentZoom;
    /// <summary>
    /// numStars_save is this run's score, 0 to 4 with 4 meaning platinum; numStars_display is that
    /// score capped at 3 unless platinum mode is on or was just unlocked.
    /// </summary>
    int numStars_display;
    int numStars_save;
    /// <summary>
    /// Star count and best time stored for this level before this run was saved; they drive the
    /// improvement flags and the previous-best line.
    /// </summary>
    int previousNumStars;
    float previousBestTime;
    enum e_touchState
    {
        TOUCHSTATE_NONE,
        TOUCHSTATE_MOVING
    }
    /// <summary>
    /// MOVING while a finger steers the player during play.
    /// </summary>
    e_touchState touchState;
    /// <summary>
    /// Set when the player dies or the level ends, so that the finger still down then neither
    /// steers nor taps; cleared when the next touch begins.
    /// </summary>
    bool ignoreThisTouch;
    bool debugRender;

    /// <summary>
    /// True when this success first brought the chapter to 72 stars outside platinum mode; it
    /// allows a 4-star display and makes retry switch platinum mode on.
    /// </summary>
    bool justUnlockedPlatinumMode;
    bool improvedStars;
    bool improvedTime;

    /// <summary>
    /// queuedDialogs[0] to queuedDialogs[numQueuedDialogs-1] are the pending dialogs, front first.
    /// </summary>
    int numQueuedDialogs = 0;
    e_dialogType[] queuedDialogs = new e_dialogType[MAX_QUEUED_DIALOGS];

    /// <summary>
    /// nextTutorialIndex is the slot the next tutorial will take.
    /// </summary>
    tutorialData[] activeTutorials = new tutorialData[MAX_ACTIVE_TUTORIALS];
    int nextTutorialIndex;

    /// <summary>
    /// Swipe-tutorial statistics: rolling averages of swipe length and duration, plus the start
    /// time and accumulated length of the touch in progress.
    /// </summary>
    float currentAverageLength;
    float currentAverageDuration;
    double lastTouchBeganTime;
    float lastTouchLength;

    /// <summary>
    /// Whether the ring magnet button is offered; while true it is added before the countdown and
    /// removed at GO.
    /// </summary>
    bool ringMagnetAvailable;

    /// <summary>
    /// One scripted level-end effect: particle type, seconds after the level-end animation starts,
    /// and offset from the player.
    /// </summary>
    class levelEndParticleDef
    {
        public CLparticleInstance.e_particleType particleType;

        public float triggerTime;
        public float xPos;
        public float yPos;
    }

    /// <summary>
    /// Played in order, at most one entry per frame, during the shrink animation. tickGameAndEditor
    /// pulls each offset up to 50 units toward the player at random and may upgrade coloured stars
    /// to gold or platinum.
    /// </summary>
    levelEndParticleDef[] levelEndParticleDefs =
    {
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED, triggerTime = 0.0f, xPos = 100, yPos = 50},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK1, triggerTime = 0.1f, xPos = 110, yPos = -190},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK2, triggerTime = 0.2f, xPos = -130, yPos = 130},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK2, triggerTime = 0.3f, xPos = 140, yPos = 110},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED, triggerTime = 0.5f, xPos = -50, yPos = -50},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK1, triggerTime = 0.6f, xPos = 10, yPos = -190},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK2, triggerTime = 0.7f, xPos = 120, yPos = -50},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED, triggerTime = 0.8f, xPos = 100, yPos = -50},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK2, triggerTime = 0.9f, xPos = -20, yPos = 100},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_FIREWORK2, triggerTime = 1.0f, xPos = 120, yPos = -80},
        new levelEndParticleDef() {particleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED, triggerTime = 1.1f, xPos = -50, yPos = 100}
    };

    /// <summary>
    /// Reused collision record filled by handleMovement; its fatal flag is cleared before each
    /// frame's movement.
    /// </summary>
    CLhit hit = new CLhit();
    
    /// <summary>
    /// Next entry of levelEndParticleDefs to fire; start and restart set it back to 0.
    /// </summary>
    int levelEndParticleDefIndex;

    bool doPlayerSlide;
    float slideDirectionX;
    float slideDirectionY;

    /// <summary>
    /// Moving average of how far requested movement exceeds the per-frame speed cap; it drives the
    /// slow-down tutorial and the tired face.
    /// </summary>
    float currentAverageSpeedExcess;

    /// <summary>
    /// Only sets up the delegate, the tutorial slots and the key icon regions, and clears the
    /// global pause; textures, buttons and level state are created later by start().
    /// </summary>
    public CLgame2(CLgame2Delegate _game2Delegate)
    {
        game2Delegate = _game2Delegate;
        debugRender = false;
        ingameMenu = null;
        levelSelectButton = null;
        retryButton = null;
        nextLevelButton = null;
        ringMagnetButton = null;
        endOfLevelDialog = null;

        int i;
        for (i=0; i<MAX_ACTIVE_TUTORIALS; i++)
        {
            activeTutorials[i] = new tutorialData();
        }

        CLglobals.setPaused(false);

        debugRender = false;
        touchState = e_touchState.TOUCHSTATE_NONE;

        string filename;
        float imageWidth;
        float imageHeight;
        float x0, y0;
        float width, height;

        filename = "g2_misc_ingame";
        imageWidth = 1024;
        imageHeight = 1024;

        // Key icons are the first four 128-pixel cells of the top row of a 1024-square atlas,
        // normalised to 0..1 and drawn at half size, 64x64; key 2 spans u 256/1024 to 384/1024.
        for (i=0; i<4; i++)
        {
            x0 = i*128;
            y0 = 0;
            width = 128;
            height = 128;

            keyButtonAppearanceDefs[i].setFacingModeFixed(-90.0f);

            keyButtonAppearanceDefs[i].setTextureDetails(filename,
                                                       x0/imageWidth, y0/imageHeight,
                                                       (x0+width)/imageWidth, (y0+height)/imageHeight);
            keyButtonAppearanceDefs[i].setSize((int)(width/2), (int)(height/2));
        }
}

    /// <summary>
    /// Zoom starts far out at 0.25 so the camera eases in toward the target. The target maps screen
    /// height 480..800 onto 0.75..1.0, so a 640-high screen gives 0.875.
    /// </summary>
    void setDefaultZoom()
    {
        currentZoom = 0.25f;
        targetZoom = CLmathUtil.mapRange_clamp(CLglobals.getScreenHeight_gl(), 480, 800, 0.75f, 1.0f); //@MULTIRES
    }

    /// <summary>
    /// Prepares the shared level instance, this screen's buttons and textures, and all per-attempt
    /// counters; it must precede tick and render, and end() undoes it.
    /// </summary>
    public void start()
    {
        // The shared level instance is reset and then preloaded before anything below reads it.
        CLgame2instance.game2InstanceReset();

        CLgame2instance.game2InstancePreload();

        // Map polygons are preprocessed only when the map is flagged as changed, and the flag is
        // then cleared so later starts skip the work.
        if (CLglobals.game2mapDirty)
        {
            CLgame2instance.game2map.polys.preprocessMap();
            CLglobals.game2mapDirty = false;
        }

        // The countdown phase is set directly; the pause button is not on screen yet and is only
        // added when gameStateStart(PLAYING) runs at GO.
        game2State = e_game2State.GAME2STATE_321;
        game2StateAge = 0;

        CLgame2instance.game2levelEnding = false;
        CLgame2instance.game2levelTime = 0.0f;
        CLgame2instance.game2collectiblesCountTimeRemaining = 0.0f;
        // The ring counter starts parked just below the screen.
        collectiblesCountY = CLglobals.getScreenHeight_gl()+10;
        collectiblesCountTargetY = CLglobals.getScreenHeight_gl()+10;
        CLgame2instance.game2player.reset();
        CLgame2instance.game2itemInstances.reset();
        CLgame2instance.game2movingItemInstances.reset();
        CLgame2instance.game2triggerInstances.reset();
        CLgame2instance.game2numCollectibles = 0;

        // The magnet button is built below but only added to the UI while this is true, so with
        // false it stays off screen.
        ringMagnetAvailable = false;

        string texName = "g2_misc1";
        float imageWidth = 2048;
        float imageHeight = 2048;

        // The three end-of-level buttons are created now but positioned and added only in
        // gameStateStart and game2SubStateStart. Their textures are 200-pixel cells of a
        // 2048-square atlas, normalised to 0..1.
        levelSelectButton = new CLuiButton();
        levelSelectButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
        levelSelectButton.setUpTexture(texName, 200 / imageWidth, 1448 / imageHeight, 400 / imageWidth, 1648 / imageHeight);
        levelSelectButton.setDownTexture(texName, 200 / imageWidth, 1248 / imageHeight, 400 / imageWidth, 1448 / imageHeight);
        levelSelectButton.addAction(levelSelectButtonPressed);

        retryButton = new CLuiButton();
        retryButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
        retryButton.setUpTexture(texName, 200 / imageWidth, 1848 / imageHeight, 400 / imageWidth, 2048 / imageHeight);
        retryButton.setDownTexture(texName, 200 / imageWidth, 1648 / imageHeight, 400 / imageWidth, 1848 / imageHeight);
        retryButton.addAction(retryButtonPressed);

        nextLevelButton = new CLuiButton();
        nextLevelButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
        nextLevelButton.setUpTexture(texName, 400 / imageWidth, 1848 / imageHeight, 600 / imageWidth, 2048 / imageHeight);
        nextLevelButton.setDownTexture(texName, 400 / imageWidth, 1648 / imageHeight, 600 / imageWidth, 1848 / imageHeight);
        nextLevelButton.addAction(nextLevelButtonPressed);

        ringMagnetButton = new CLuiTextButton();
        ringMagnetButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);
        float screenWidth = CLglobals.getScreenWidth_gl();
        float screenHeight = CLglobals.getScreenHeight_gl();
        // The magnet button scales with screen height, 0.75 at 480 up to 1.0 at 800. At 640 the
        // scale is 0.875, giving a 236.25 by 113.75 button, centred horizontally with its top 10
        // units above the bottom edge plus its height.
        float resScalar = CLmathUtil.mapRange_clamp(screenHeight, 480, 800, 0.75f, 1.0f);
        float buttonWidth = resScalar * 270;
        float buttonHeight = resScalar * 130;
        ringMagnetButton.setHandlePos(screenWidth / 2, screenHeight - buttonHeight - 10);
        ringMagnetButton.setSize(buttonWidth, buttonHeight);
        ringMagnetButton.setTextColor(0x466D86FF);
        // The label is the localised format string filled with the player's current magnet count.
        string desiredText = string.Format(CLgame2strings.getString(e_stringNum.STRING_USE_MAGNET_BUTTON), CLgame2instance.game2saveData.getNumRingMagnets());
        ringMagnetButton.setText(CLfontManager.getFont1(22), desiredText, 22);
        ringMagnetButton.addAction(ringMagnetButtonPressed);

        if (ringMagnetAvailable) CLuiManager.addElement(ringMagnetButton);

        // The pause icon's up state starts at row 1276 and its down state at 1406, each 128 tall,
        // normalised by 2048 vertically and taken from columns 959..1023 of 1024.
        float ppp = 1276;

        pauseButton = new CLuiButton();
        pauseButton.setEnabled(true);
        pauseButton.setUpTexture("g2_misc_ingame", 959 / 1024.0f, ppp / 2048.0f, 1023 / 1024.0f, (ppp + 128) / 2048.0f);
        ppp = 1406;
        pauseButton.setDownTexture("g2_misc_ingame", 959 / 1024.0f, ppp / 2048.0f, 1023 / 1024.0f, (ppp + 128) / 2048.0f);
        pauseButton.setSize(64, 64);
        pauseButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
        // Anchored by its bottom-right corner, 15 units in from the bottom-right of the screen.
        pauseButton.setHandlePos(CLglobals.getScreenWidth_gl()-15, CLglobals.getScreenHeight_gl()-15);
        pauseButton.addAction(pauseButtonPressed);

        // Keys start at y -50, which renderKeys treats as hidden; tickKeys brings an icon in once
        // the player holds that key.
        keyButtons = new CLgame2button[4];
        keyButtonTargetMidPos = new float[8];
        int f;
        for (f=0; f<4; f++)
        {
            keyButtons[f] = new CLgame2button();
            keyButtons[f].reset(keyButtonAppearanceDefs[f], null);
            keyButtons[f].setMidPos(0.0f, -50.0f);
            keyButtonTargetMidPos[f*2+0] = 0.0f;
            keyButtonTargetMidPos[f*2+1] = -50.0f;
        }

        // Each loadAndRetainTexture call keeps its own reference, so the same atlas loaded for
        // player, collectible icon and keys yields IDs that end() releases one by one.
        playerTexID = CLtextureManager.loadAndRetainTexture("g2_misc_ingame", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
        edgeTexID = CLtextureManager.loadAndRetainTexture("EdgeShading4_64x64", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
        shadowFgTexID = CLtextureManager.loadAndRetainTexture("ShadowForeground1", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_SOLID, false, false);
        shadowEdgeTexID = CLtextureManager.loadAndRetainTexture("ShadowEdgeShading1_64x64", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, false, false);
        collectiblesIconTexID = CLtextureManager.loadAndRetainTexture("g2_misc_ingame", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
        keysTexID = CLtextureManager.loadAndRetainTexture("g2_misc_ingame", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        texName = "g2_misc1";
            CLfileManager.e_fileType type = CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG;
        imageWidth = 2048;
        imageHeight = 2048;

        // Results sprites come from a 2048-square atlas: three 512-pixel star variants side by
        // side from row 540, then an icon and the large clock to their right.
        resultsStarOffAppearanceDef.setTextureDetails(texName,
                                                    0.0f/imageWidth, 540.0f/imageHeight,
                                                    512.0f/imageWidth, 1052.0f/imageHeight);
        resultsStarOffTexID = CLtextureManager.loadAndRetainTexture(resultsStarOffAppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        resultsStarOnAppearanceDef.setTextureDetails(texName,
                                                   512.0f/imageWidth, 540.0f/imageHeight,
                                                   1024.0f/imageWidth, 1052.0f/imageHeight);
        resultsStarOnTexID = CLtextureManager.loadAndRetainTexture(resultsStarOnAppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        resultsPlatinumStarAppearanceDef.setTextureDetails(texName,
                                                         1024.0f/imageWidth, 540.0f/imageHeight,
                                                         1536.0f/imageWidth, 1052.0f/imageHeight);
        resultsPlatinumStarTexID = CLtextureManager.loadAndRetainTexture(resultsPlatinumStarAppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        resultsIcon1AppearanceDef.setTextureDetails(texName,
                                            1536.0f/imageWidth, 540.0f/imageHeight,
                                            1792.0f/imageWidth, 796.0f/imageHeight);
        resultsIcon1TexID = CLtextureManager.loadAndRetainTexture(resultsIcon1AppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

            resultsBigClockAppearanceDef.setTextureDetails(texName,
                                                         1536.0f/imageWidth, 800.0f/imageHeight,
                                                         1876.0f/imageWidth, 1400.0f/imageHeight);
            resultsBigClockTexID = CLtextureManager.loadAndRetainTexture(resultsBigClockAppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        // The improved badge is a 128-pixel cell in the bottom row of the 1024-square in-game
        // atlas.
        texName = "g2_misc_ingame";
        type = CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG;
        imageWidth = 1024;
        imageHeight = 1024;

        resultsImprovedAppearanceDef.setTextureDetails(texName,
                                                   640.0f/imageWidth, 896.0f/imageHeight,
                                                   768.0f/imageWidth, 1024.0f/imageHeight);
        resultsImprovedTexID = CLtextureManager.loadAndRetainTexture(resultsImprovedAppearanceDef.getTextureFilename(), type, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        // Reset zoom and tutorials. The swipe averages start high, 1000 units and 10 s, so many
        // short quick swipes are needed before the swipe tutorial can fire.
        setDefaultZoom();

        resetTutorials();

        currentAverageLength = 1000;
        currentAverageDuration = 10;

        levelEndParticleDefIndex = 0;

        // Clears the just-earned achievement flags so the end-of-level scan only queues dialogs
        // for this attempt.
        CLgame2instance.game2saveData.resetAchievementsJustEarned();

        doPlayerSlide = false;
        slideDirectionX = 0;
        slideDirectionY = 0;

        currentAverageSpeedExcess = 0;
    }

    /// <summary>
    /// Releases what start() acquired. A texture ID of 0 marks one already released, so each
    /// checked ID is freed at most once.
    /// </summary>
    public void end()
    {
        if (playerTexID != 0)
        {
            CLtextureManager.releaseTexture(playerTexID);
            playerTexID = 0;
        }

        if (edgeTexID != 0)
        {
            CLtextureManager.releaseTexture(edgeTexID);
            edgeTexID = 0;
        }

        if (shadowFgTexID != 0)
        {
            CLtextureManager.releaseTexture(shadowFgTexID);
            shadowFgTexID = 0;
        }

        if (shadowEdgeTexID != 0)
        {
            CLtextureManager.releaseTexture(shadowEdgeTexID);
            shadowEdgeTexID = 0;
        }

        if (collectiblesIconTexID != 0)
        {
            CLtextureManager.releaseTexture(collectiblesIconTexID);
            collectiblesIconTexID = 0;
        }

        if (keysTexID > 0)
        {
            CLtextureManager.releaseTexture(keysTexID);
            keysTexID = 0;
        }

        if (resultsStarOffTexID > 0)
        {
            CLtextureManager.releaseTexture(resultsStarOffTexID);
            resultsStarOffTexID = 0;
        }

        if (resultsStarOnTexID > 0)
        {
            CLtextureManager.releaseTexture(resultsStarOnTexID);
            resultsStarOnTexID = 0;
        }

        if (resultsPlatinumStarTexID > 0)
        {
            CLtextureManager.releaseTexture(resultsPlatinumStarTexID);
            resultsPlatinumStarTexID = 0;
        }

        if (resultsIcon1TexID > 0)
        {
            CLtextureManager.releaseTexture(resultsIcon1TexID);
            resultsIcon1TexID = 0;
        }

        if (resultsImprovedTexID > 0)
        {
            CLtextureManager.releaseTexture(resultsImprovedTexID);
            resultsImprovedTexID = 0;
        }

        CLgame2instance.game2player.end();

        // Each element is removed from the UI manager before being freed, so the manager no longer
        // holds it.
        CLuiManager.removeElement(pauseButton);
        pauseButton.free();
        pauseButton = null;

        CLuiManager.removeElement(levelSelectButton);
        levelSelectButton.free();
        levelSelectButton = null;

        CLuiManager.removeElement(retryButton);
        retryButton.free();
        retryButton = null;

        CLuiManager.removeElement(nextLevelButton);
        nextLevelButton.free();
        nextLevelButton = null;

        // The magnet button is removed from the UI only when it was offered, but freed either way.
        if (ringMagnetAvailable) CLuiManager.removeElement(ringMagnetButton);
        ringMagnetButton.free();
        ringMagnetButton = null;

        int i;
        for (i=0; i<4; i++)
        {
            keyButtons[i].free();
            keyButtons[i] = null;
        }

        // Music is stopped only when the audio system is initialised and music is enabled.
        if (CLaudioManager.isInitialised())
        {
            if (CLaudioManager.isMusicEnabled()) CLaudioManager.stopMusic();
        }

        // The shared level instance is unloaded and ended last, after everything that still refers
        // to it.
        CLgame2instance.game2InstanceUnload();
        CLgame2instance.game2InstanceEnd();
    }

    /// <summary>
    /// Resets the level in place without reloading textures or UI, after which the countdown runs
    /// again. shouldStopMusic lets the caller keep the current track playing.
    /// </summary>
    void restart(bool shouldStopMusic)
    {
        CLgame2instance.game2player.end();

        CLgame2instance.game2levelEnding = false;
        CLgame2instance.game2levelTime = 0.0f;
        CLgame2instance.game2collectiblesCountTimeRemaining = 0.0f;
        collectiblesCountY = CLglobals.getScreenHeight_gl()+10;
        collectiblesCountTargetY = CLglobals.getScreenHeight_gl()+10;
        CLgame2instance.game2numCollectibles = 0;
        CLgame2instance.game2player.reset();

        // With a checkpoint stored, all items, moving items and triggers are freed and the
        // checkpoint snapshot restores them; without one they are reset to the level's initial
        // layout.
        if (CLgame2instance.game2checkpointItem != null)
        {
            CLgame2instance.game2itemInstances.freeAll();
            CLgame2instance.game2movingItemInstances.freeAll();
            CLgame2instance.game2triggerInstances.freeAll();
            CLgame2instance.game2InstanceUnpackCheckpoint();
        }
        else
        {
            CLgame2instance.game2itemInstances.reset();
            CLgame2instance.game2movingItemInstances.reset();
            CLgame2instance.game2triggerInstances.reset();
        }

        // The countdown phase is re-entered directly with the pause cleared; tick then plays the
        // 3-2-1 sounds again from age 0.
        CLglobals.setPaused(false);

        game2State = e_game2State.GAME2STATE_321;
        game2StateAge = 0.0f;
        touchState = e_touchState.TOUCHSTATE_NONE;

        if (shouldStopMusic) CLaudioManager.stopMusic();

        setDefaultZoom();

        resetTutorials();

        // The magnet button is re-added and its label refreshed, since the magnet count may have
        // dropped during the last attempt.
        if (ringMagnetAvailable)
        {
            CLuiManager.addElement(ringMagnetButton);
            float resScalar = CLmathUtil.mapRange_clamp(CLglobals.getScreenHeight_gl(), 480, 800, 27, 36);

            ringMagnetButton.setTextColor(0x466D86FF);
            string desiredText = string.Format(CLgame2strings.getString(e_stringNum.STRING_USE_MAGNET_BUTTON), CLgame2instance.game2saveData.getNumRingMagnets());
            ringMagnetButton.setText(CLfontManager.getFont1(30), desiredText, 30);
        }

        levelEndParticleDefIndex = 0;

        CLgame2instance.game2saveData.resetAchievementsJustEarned();

        doPlayerSlide = false;
        slideDirectionX = 0;
        slideDirectionY = 0;

        currentAverageSpeedExcess = 0;

        // Any camera shake from the last attempt is cleared.
        CLgame2instance.game2camera.resetShake();
    }

    /// <summary>
    /// Only a level in play can be paused: a sound plays, the in-game menu is created with this
    /// object as its delegate, and PAUSED is entered. In every other phase the call does nothing.
    /// </summary>
    public void pause()
    {
        switch (game2State)
        {
        case e_game2State.GAME2STATE_PLAYING:
            CLaudioManager.playSound(e_soundNum.SOUND_G2_PAUSE, 0);
            ingameMenu = new CLgame2ingameMenu(this);
            ingameMenu.start();
            gameStateStart(e_game2State.GAME2STATE_PAUSED);
            break;
        case e_game2State.GAME2STATE_PAUSED:
            break;
        }
    }

    /// <summary>
    /// Steps the save data's rating countdown while this version is unrated. timeNow is absolute
    /// time rounded down to a whole day in seconds, so 200000 becomes 172800, for comparison with
    /// the stored no-rating-before time.
    /// </summary>
    void rateApp()
    {
        if (!CLgame2instance.game2saveData.haveRatedThisVersion())
        {
            CLgame2instance.game2saveData.decrementRatingCountdown();

            int timeNow = ((int)CLglobals.getAbsoluteTime()/24/60/60)*24*60*60;

            if (CLgame2instance.game2saveData.getRatingCountdown() == 0
                && timeNow >= CLgame2instance.game2saveData.getNoRatingBefore())
            {
            }
        }
        else
        {
            Console.Write("Not triggering rating dialog - already rated\n");
        }
   }

    /// <summary>
    /// Enters a results or dialog sub-state and zeroes its ages. A request for a dialog sub-state
    /// with nothing queued is redirected to the buttons step after success or the normal step after
    /// failure, which is how the dialog loop driven by dismissEndOfLevelDialog ends.
    /// </summary>
    void game2SubStateStart(e_game2SubState newGame2SubState)
    {
        if (newGame2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG
            && numQueuedDialogs == 0)
        {
            newGame2SubState = e_game2SubState.GAME2SUBSTATE_SUCCESS_BUTTONS;
        }

        if (newGame2SubState == e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG
            && numQueuedDialogs == 0)
        {
            newGame2SubState = e_game2SubState.GAME2SUBSTATE_FAIL_NORMAL;
        }

        game2SubState = newGame2SubState;
        game2SubStateTotalAge = 0;
        game2SubStateLastTotalAge = 0;
        game2SubStateGameAge = 0;

        // Reaching the buttons step adds all three end buttons; next level is disabled when the
        // save data says the following level is still locked.
        if (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_BUTTONS)
        {
            CLuiManager.addElement(levelSelectButton);
            CLuiManager.addElement(retryButton);
            CLuiManager.addElement(nextLevelButton);

            if (!CLgame2instance.game2saveData.isNextLevelUnlocked(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel))
                nextLevelButton.setEnabled(false);

            rateApp();
        }
        // Dialog sub-states build a CLuiDialog for the front of the queue, which stays until its
        // button calls dismissEndOfLevelDialog.
        if (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG
            || game2SubState == e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG)
        {
            if (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_ACHIEVEMENT, 0);
                CLaudioManager.playSound(e_soundNum.SOUND_G2_CROWD_CHEER, 0);
            }

            e_stringNum titleStringNum;
            e_stringNum bodyStringNum;
            // Always the front entry; dismissEndOfLevelDialog shifts the queue so the next pending
            // dialog becomes index 0.
            e_dialogType currentDialog = queuedDialogs[0];

            e_stringNum achievementTitleStringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON;              // Set to something to avoid compiler warnings
            e_stringNum achievementDescriptionStringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON;
            bool isAchievement = false;
            // Pixel origin of a 160-pixel achievement icon cell in the 2048-square front-end
            // atlas, converted to 0..1 once the case is chosen.
            float image1UVx = 0;
            float image1UVy = 0;
            float image2UVx = 0;
            float image2UVy = 0;

            uiDialogAction buttonPressCallback = dismissEndOfLevelDialog;

            switch (currentDialog)
            {
            // Counts chapters 0 to 2 with platinum unlocked; when all three are, the
            // all-levels-completed text replaces the platinum-unlocked text.
            case e_dialogType.DIALOG_PLATINUM_UNLOCKED:
                int numPlatinumChaptersComplete = 0;
                for (int chapterIndex = 0; chapterIndex < 3; chapterIndex++)
                {
                    if (CLgame2instance.game2saveData.isPlatinumUnlocked(chapterIndex))
                        numPlatinumChaptersComplete++;
                }

                if (numPlatinumChaptersComplete < 3)
                {
                    titleStringNum = e_stringNum.STRING_PLATINUM_UNLOCKED;
                    bodyStringNum = e_stringNum.STRING_PLATINUM_UNLOCKED_BODY;
                }
                else
                {
                    titleStringNum = e_stringNum.STRING_ALL_LEVELS_COMPLETED;
                    bodyStringNum = e_stringNum.STRING_ALL_LEVELS_COMPLETED_BODY;

                }
                break;
            case e_dialogType.DIALOG_FIRST_PLATINUM:
                titleStringNum = e_stringNum.STRING_FIRST_PLATINUM;
                bodyStringNum = e_stringNum.STRING_FIRST_PLATINUM_BODY;
                break;
            case e_dialogType.DIALOG_ALL_PLATINUMS_CHAPTER:
                titleStringNum = e_stringNum.STRING_ALL_PLATINUMS;
                bodyStringNum = e_stringNum.STRING_ALL_PLATINUMS_BODY;
                break;
            case e_dialogType.DIALOG_CHAPTER_UNLOCKED:
                titleStringNum = e_stringNum.STRING_CHAPTER_UNLOCKED;
                bodyStringNum = e_stringNum.STRING_CHAPTER_UNLOCKED_BODY;
                break;
            case e_dialogType.DIALOG_GROUP_UNLOCKED:
                titleStringNum = e_stringNum.STRING_GROUP_UNLOCKED;
                bodyStringNum = e_stringNum.STRING_GROUP_UNLOCKED_BODY;
                break;
            // Each achievement case picks the shared earned title, its own body text, its
            // achievement name and description, and its icon cell.
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_CLEANRUN:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_CLEANRUN;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_CLEANRUN;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CLEANRUN;
                image1UVx = 0;
                image1UVy = 160;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_PLATINUM:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_PLATINUM;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM;
                image1UVx = 0;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_RETAILTHERAPY:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_RETAILTHERAPY;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_RETAILTHERAPY;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_RETAILTHERAPY;
                image1UVx = 160;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_TRIPLECLEAN:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TRIPLECLEAN;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_TRIPLECLEAN;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TRIPLECLEAN;
                image1UVx = 480;
                image1UVy = 640;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_HOTSTREAK:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_HOTSTREAK;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_HOTSTREAK;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_HOTSTREAK;
                image1UVx = 320;
                image1UVy = 160;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_NUCLEARSTREAK:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_NUCLEARSTREAK;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_NUCLEARSTREAK;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_NUCLEARSTREAK;
                image1UVx = 0;
                image1UVy = 320;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_TIMEWASTER:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TIMEWASTER;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_TIMEWASTER;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TIMEWASTER;
                image1UVx = 160;
                image1UVy = 640;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_TOUCHYFEELY:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TOUCHYFEELY;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_TOUCHYFEELY;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TOUCHYFEELY;
                image1UVx = 320;
                image1UVy = 640;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_SLOWANDSTEADY:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_SLOWANDSTEADY;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_SLOWANDSTEADY;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_SLOWANDSTEADY;
                image1UVx = 640;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_SPEEDFREAK:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_SPEEDFREAK;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_SPEEDFREAK;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_SPEEDFREAK;
                image1UVx = 800;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_MINIMARVEL:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_MINIMARVEL;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_MINIMARVEL;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_MINIMARVEL;
                image1UVx = 640;
                image1UVy = 160;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_BIGBERTHA:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_BIGBERTHA;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_BIGBERTHA;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_BIGBERTHA;
                image1UVx = 160;
                image1UVy = 0;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_REVERSERAMPAGE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_REVERSERAMPAGE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_REVERSERAMPAGE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_REVERSERAMPAGE;
                image1UVx = 320;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_RINGFREE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_RINGFREE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_RINGFREE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_RINGFREE;
                image1UVx = 480;
                image1UVy = 480;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_CHAPTER1COMPLETE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_CHAPTER1COMPLETE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER1COMPLETE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER1COMPLETE;
                image1UVx = 320;
                image1UVy = 0;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_CHAPTER2COMPLETE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_CHAPTER2COMPLETE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER2COMPLETE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER2COMPLETE;
                image1UVx = 480;
                image1UVy = 0;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_CHAPTER3COMPLETE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_CHAPTER3COMPLETE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER3COMPLETE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER3COMPLETE;
                image1UVx = 640;
                image1UVy = 0;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_CHAPTER4COMPLETE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_CHAPTER4COMPLETE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_CHAPTER4COMPLETE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_CHAPTER4COMPLETE;
                image1UVx = 800;
                image1UVy = 0;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_TRIPLE_PLATINUM:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TRIPLE_PLATINUM;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_TRIPLE_PLATINUM;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_TRIPLE_PLATINUM;
                image1UVx = 0;
                image1UVy = 800;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_PLATINUM_CHAPTER1:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_PLATINUM_CHAPTER1;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER1;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER1;
                image1UVx = 160;
                image1UVy = 320;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_PLATINUM_CHAPTER2:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_PLATINUM_CHAPTER2;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER2;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER2;
                image1UVx = 320;
                image1UVy = 320;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_PLATINUM_CHAPTER3:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_PLATINUM_CHAPTER3;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER3;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER3;
                image1UVx = 480;
                image1UVy = 320;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_PLATINUM_CHAPTER4:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_PLATINUM_CHAPTER4;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_PLATINUM_CHAPTER4;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_PLATINUM_CHAPTER4;
                image1UVx = 640;
                image1UVy = 320;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_NO_SPIDER_SENSE:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_SPIDER_SENSE;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_NO_SPIDER_SENSE;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_NO_SPIDER_SENSE;
                image1UVx = 800;
                image1UVy = 160;
                break;
            case e_dialogType.DIALOG_ACHIEVEMENT_ID_HOPELESSHATTRICK:
                titleStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_TITLE;
                bodyStringNum = e_stringNum.STRING_ACHIEVEMENT_EARNED_HOPELESSHATTRICK;
                isAchievement = true;
                achievementTitleStringNum = e_stringNum.STRING_ACHIEVEMENT_TITLE_HOPELESSHATTRICK;
                achievementDescriptionStringNum = e_stringNum.STRING_ACHIEVEMENT_DESCRIPTION_HOPELESSHATTRICK;
                image1UVx = 160;
                image1UVy = 160;
                break;
            // Any other dialog type falls back to placeholder strings and logs a message.
            default:
                Console.WriteLine ("No dialog associated with DIALOG_ACHIEVEMENT_ID_NONE, this will not work");
                titleStringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON;
                bodyStringNum = e_stringNum.STRING_FE_LANGUAGE_BUTTON;
                break;
            }

            endOfLevelDialog = new CLuiDialog();
            endOfLevelDialog.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
            endOfLevelDialog.setHandlePos(CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/2);
            endOfLevelDialog.setText(CLgame2strings.getString(titleStringNum), CLgame2strings.getString(bodyStringNum));
            if (isAchievement)
            {
                // The icon is 80 units square, the value of that constant, inside a 128-unit
                // badge: x at screen centre minus 40 centres it, and y = (128 - 80) / 2 = 24.
                float imageSize = SWIPE_SPEED_TUTORIAL_THRESHOLD_TO_TRIGGER;
                float imageSize2 = 2 * 64;
                endOfLevelDialog.setIsAchievementDialog(true);
                // The far UV corner is the origin plus one 160-pixel cell; origin (320, 160) gives
                // u 320/2048 to 480/2048 and v 160/2048 to 320/2048.
                image2UVx = (image1UVx + 160) / 2048;
                image2UVy = (image1UVy + 160) / 2048;
                image1UVx /= 2048;
                image1UVy /= 2048;
                endOfLevelDialog.setImage1("g2_front_end", image1UVx, image1UVy, image2UVx, image2UVy, CLglobals.getScreenWidth_gl() * 0.5f - 40, (imageSize2 - imageSize) * 0.5f, imageSize, imageSize);

                // The badge frame is pixels 640..896 of the same atlas, drawn 128 square, centred
                // horizontally 5 units from the top.
                image1UVx = 640 / 2048.0f;
                image1UVy = 640 / 2048.0f;
                image2UVx = 896 / 2048.0f;
                image2UVy = 896 / 2048.0f;
                endOfLevelDialog.setImage2("g2_front_end", image1UVx, image1UVy, image2UVx, image2UVy, CLglobals.getScreenWidth_gl() * 0.5f - (imageSize2) * 0.5f, 5, imageSize2, imageSize2);
                endOfLevelDialog.setAchievementText(CLgame2strings.getString(achievementTitleStringNum), CLgame2strings.getString(achievementDescriptionStringNum));
            }
            // Only the first action is set, so the dialog's button dismisses it.
            endOfLevelDialog.addActions(buttonPressCallback, null);
            CLuiManager.addElement(endOfLevelDialog);
        }
    }

    /// <summary>
    /// Switches phase and performs its entry work: pause button visibility and the global pause for
    /// all phases, and for the two end phases scoring, saving, achievements, dialog queueing and
    /// button layout.
    /// </summary>
    void gameStateStart(e_game2State newGameState)
    {
        game2State = newGameState;
        if (newGameState != e_game2State.GAME2STATE_PAUSED)
        {
            game2StateAge = 0;
        }
        switch (game2State)
        {
        case e_game2State.GAME2STATE_PAUSED:
            CLuiManager.removeElement(pauseButton);
            CLglobals.setPaused(true);
            if (CLgame2instance.game2saveData.getNeedsSave()) CLgame2instance.game2saveData.save();//To save the ingame promo in case they quit
            break;
        case e_game2State.GAME2STATE_321:
            CLuiManager.removeElement(pauseButton);
            CLglobals.setPaused(true);
            break;
        case e_game2State.GAME2STATE_PLAYING:
            // The add is guarded because the pause button can already be on screen when play is
            // entered again.
            if (!CLuiManager.isElementAdded(pauseButton)) CLuiManager.addElement(pauseButton);
            CLglobals.setPaused(false);
            break;
        case e_game2State.GAME2STATE_PLAYER_DEATH:
            CLuiManager.removeElement(pauseButton);
            // The finger still down at death must not steer or tap; handleTouchBegan clears the
            // flag for the next touch.
            ignoreThisTouch = true;
            CLglobals.setPaused(false);
            break;
        case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
            CLuiManager.removeElement(pauseButton);

            CLgame2instance.game2numConsecutiveFails = 0;

            // Score the run: one star for at least half the rings (integer half, so 7 rings need
            // 3), one for all rings, and one for finishing within the regular target time after
            // the player's time scalar. A fourth needs all three and the platinum target; 7 of 7
            // rings in time gives 3, or 4 if also within platinum time.
            numStars_save = 0;
            if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles/2) numStars_save++;
            if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles) numStars_save++;
            if (CLgame2instance.game2levelTime <= CLgame2instance.game2player.applyRegularTimeScalar(CLgame2instance.game2map.getRegularTargetTimeSeconds())) numStars_save++;

            if (numStars_save == 3 && CLgame2instance.game2levelTime <= CLgame2instance.game2player.applyPlatinumTimeScalar(CLgame2instance.game2map.getPlatinumTargetTimeSeconds())) numStars_save++;

            // The chapter's platinum count before saving is read only in platinum mode; otherwise
            // 0 is used in the all-platinums comparison below.
            int previousNumPlatinums = CLgame2instance.game2platinumMode ? CLgame2instance.game2saveData.getNumPlatinums(CLgame2instance.game2currentChapter) : 0;
            int previousTotalVisiblePlatinums = CLgame2instance.game2saveData.getTotalVisiblePlatinums();
            previousNumStars = CLgame2instance.game2saveData.getNumStars(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
            // The saved star count never drops below an earlier result. The best time only changes
            // on a run of 3 or more stars, taking the smaller of this run's time and the stored
            // one.
            int newNumStars = previousNumStars > numStars_save ? previousNumStars : numStars_save;
            previousBestTime = CLgame2instance.game2saveData.getBestTime(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
            float newBestTime = numStars_save < 3 ? previousBestTime : FMath.Min(CLgame2instance.game2levelTime, previousBestTime);

            CLgame2instance.game2player.saveStats();

            // Unlock progress is read before and after setCompletedLevel, so a newly unlocked
            // group shows as an increase.
            int previousUnlockedToGroup = CLgame2instance.game2saveData.getUnlockedToGroup();
            CLgame2instance.game2saveData.setCompletedLevel(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel, newNumStars, newBestTime, CLgame2instance.game2levelTime, CLgame2instance.game2totalCollectibles);
            int newUnlockedToGroup = CLgame2instance.game2saveData.getUnlockedToGroup();

            // Platinum unlocks once this chapter holds 72 or more stars (24 levels times 3)
            // outside platinum mode. A displayed 4 is kept only in platinum mode or on that
            // unlock; otherwise it shows as 3.
            numStars_display = numStars_save;
            justUnlockedPlatinumMode = (CLgame2instance.game2platinumMode == false
                                       && CLgame2instance.game2saveData.getNumStars(CLgame2instance.game2currentChapter) >= 24*3);
            if (!CLgame2instance.game2platinumMode && !justUnlockedPlatinumMode && numStars_display > 3) numStars_display = 3;
            // A negative previous star count suppresses both improvement flags; a time improvement
            // also needs 3 displayed stars and a time strictly below the previous best.
            improvedStars = (previousNumStars >= 0 && numStars_display > previousNumStars);
            improvedTime = (previousNumStars >= 0 && numStars_display >= 3 && CLgame2instance.game2levelTime < previousBestTime);

            // Unlock dialogs are queued in the order they will be shown.
            numQueuedDialogs = 0;
            if (justUnlockedPlatinumMode)
            {
                queuedDialogs[numQueuedDialogs++] = e_dialogType.DIALOG_PLATINUM_UNLOCKED;
            }

            if (previousTotalVisiblePlatinums == 0 && justUnlockedPlatinumMode)
            {
                queuedDialogs[numQueuedDialogs++] = e_dialogType.DIALOG_FIRST_PLATINUM;
            }

            // When the chapter's platinum count has just reached 24, the all-platinums dialog is
            // queued and the per-chapter achievement for chapter index 0 to 3 is awarded.
            if (previousNumPlatinums < 24 && CLgame2instance.game2saveData.getNumPlatinums(CLgame2instance.game2currentChapter) == 24)
            {
                queuedDialogs[numQueuedDialogs++] = e_dialogType.DIALOG_ALL_PLATINUMS_CHAPTER;

                switch (CLgame2instance.game2currentChapter)
                {
                case 0:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER1);
                    break;
                case 1:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER2);
                    break;
                case 2:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER3);
                    break;
                case 3:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_PLATINUM_CHAPTER4);
                    break;
                default:
                    break;
                }

            }

            // Groups 4 and 7 (above 1 and one more than a multiple of 3) get the chapter-unlocked
            // dialog; groups 2, 3, 5, 6, 8 and 9 get the group dialog; nothing is queued beyond
            // group 9.
            if (newUnlockedToGroup > previousUnlockedToGroup && newUnlockedToGroup <= 9)
            {
                // Newly unlocked stuff! Begin dialog
                if (newUnlockedToGroup > 1
                    && ((newUnlockedToGroup%3)==1))
                {
                    queuedDialogs[numQueuedDialogs++] = e_dialogType.DIALOG_CHAPTER_UNLOCKED;
                }
                else
                {
                    queuedDialogs[numQueuedDialogs++] = e_dialogType.DIALOG_GROUP_UNLOCKED;
                }
            }

            // Streak achievements for a run without side hits. With no checkpoint loads the
            // nuclear streak counts up and, at 24 or more on level index 23, awards its
            // achievement. Otherwise, outside chapter 0's first 8 levels, the standard streak
            // counts up and awards hot streak at 10, triple clean at 3, or clean run on any other
            // count.
            if (CLgame2instance.game2player.numSideHits == 0)
            {
                if (CLgame2instance.game2player.numCheckpointLoads == 0)
                {
                    CLgame2instance.game2numConsecutiveCleanRunsNuclear++;
                    if (CLgame2instance.game2numConsecutiveCleanRunsNuclear >= 24 && CLgame2instance.game2currentLevel == 23)
                    {
                        Console.WriteLine("Nuclear Streak");
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_NUCLEARSTREAK);
                    }
                    else if (CLgame2instance.game2currentChapter > 0 || CLgame2instance.game2currentLevel >= 8)
                    {
                        CLgame2instance.game2numConsecutiveCleanRunsStandard++;
                        if (CLgame2instance.game2numConsecutiveCleanRunsStandard == 10)
                        {
                            Console.WriteLine("Hot Streak");
                            CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_HOTSTREAK);
                        }
                        else if (CLgame2instance.game2numConsecutiveCleanRunsStandard == 3)
                        {
                            Console.WriteLine("Triple Clean");
                            CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_TRIPLECLEAN);
                        }
                        else
                        {
                            Console.WriteLine("Clean Run");
                            CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CLEANRUN);
                        }
                    }
                }

                // A run without side hits but over the regular target time earns time waster.
                if (CLgame2instance.game2levelTime > CLgame2instance.game2player.applyRegularTimeScalar(CLgame2instance.game2map.getRegularTargetTimeSeconds()))
                {
                    Console.WriteLine("Time Waster");
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_TIMEWASTER);
                }
            }
            else if (CLgame2instance.game2player.numSideHits >= 10)
            {
                Console.Write("Touchy Feely\n");
                CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_TOUCHYFEELY);
            }
            else if (CLgame2instance.game2player.numSideHits > 0)
            {
                CLgame2instance.game2numConsecutiveCleanRunsNuclear = 0;
                CLgame2instance.game2numConsecutiveCleanRunsStandard = 0;
            }

            // Ring free needs a level with rings, none collected, and a level outside chapter 0's
            // first 8.
            if (CLgame2instance.game2numCollectibles == 0 && CLgame2instance.game2totalCollectibles > 0
                && (CLgame2instance.game2currentChapter > 0 || CLgame2instance.game2currentLevel >= 8))
            {
                Console.Write("Ring Free\n");
                CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_RINGFREE);
            }

            // Once save data counts 24 completed levels in this chapter, the completion
            // achievement for chapter index 0 to 3 is awarded.
            if (CLgame2instance.game2saveData.getNumCompletedLevelsInChapter(CLgame2instance.game2currentChapter) >= 24)
            {
                Console.Write("Complete Chapter " + (CLgame2instance.game2currentChapter+1) + "\n");
                switch (CLgame2instance.game2currentChapter+1)
                {
                case 1:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CHAPTER1COMPLETE);
                    break;
                case 2:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CHAPTER2COMPLETE);
                    break;
                case 3:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CHAPTER3COMPLETE);
                    break;
                case 4:
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_CHAPTER4COMPLETE);
                    break;
                }
            }

            // Platinum results raise the consecutive-platinum count and earn triple platinum at 3
            // or more; any lower result resets the count.
            if (numStars_display > 3)
            {
                CLgame2instance.game2numConsecutivePlatinums++;
                Console.Write("Platinum\n");
                CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_PLATINUM);
                if (CLgame2instance.game2numConsecutivePlatinums >= 3)
                {
                    Console.Write("Triple platinum\n");
                    CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_TRIPLE_PLATINUM);
                }
            }
            else
            {
                CLgame2instance.game2numConsecutivePlatinums = 0;
            }

            // In platinum mode, or right after unlocking it, the chapter's total time replaces the
            // stored leaderboard entry when it is lower.
            if (justUnlockedPlatinumMode || CLgame2instance.game2platinumMode)
            {
                if (CLgame2instance.game2saveData.getChapterTime(CLgame2instance.game2currentChapter) < CLgame2instance.game2saveData.getLeaderboardEntryForChapter(CLgame2instance.game2currentChapter))
                {
                    CLgame2instance.game2saveData.setLeaderboardEntryForChapter(CLgame2instance.game2saveData.getChapterTime(CLgame2instance.game2currentChapter), CLgame2instance.game2currentChapter);
                }
            }

            // Pending achievements and leaderboard entries are reported and everything is saved
            // before achievement dialogs are queued.
            CLgame2instance.game2saveData.checkForUnreportedAchievments();
            CLgame2instance.game2saveData.checkForUnreportedLeaderboardEntries();

            CLgame2instance.game2saveData.save();

            // Achievement IDs 0 to 24 earned this attempt are queued as dialogs. ID i becomes
            // dialog value i + 6, so the achievement entries of e_dialogType must keep
            // e_achievementID's order starting at value 6.
            int i;
            for (i=0; i<25; i++)
            {
                if (CLgame2instance.game2saveData.getAchievementJustEarned((e_achievementID)i))
                {
                    e_dialogType newQueuedDialog = (e_dialogType)(i+1+5);
                    queuedDialogs[numQueuedDialogs++] = newQueuedDialog;
                }
            }

            // Hold the current touch, pause game time, and start the results reveal.
            ignoreThisTouch = true;
            CLglobals.setPaused(true);

            game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_COMPLETE);

            float gameWidth = CLglobals.getScreenWidth_gl();
            float gameHeight = CLglobals.getScreenHeight_gl();
            float railX = gameWidth / 2;
            // End buttons sit on a bottom-centre rail 10 to 20 units above the edge depending on
            // height. Their size maps height 480..800 onto 80..100, and the outer two are 120
            // units from the centre one.
            float railY = gameHeight - CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 10, 20); //@MULTIRES
            float buttonLength = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, SWIPE_SPEED_TUTORIAL_THRESHOLD_TO_TRIGGER, 100);
            levelSelectButton.setHandlePos(railX-20-100, railY);
            levelSelectButton.setSize(buttonLength, buttonLength);
            retryButton.setHandlePos(railX, railY);
            retryButton.setSize(buttonLength, buttonLength);
            nextLevelButton.setHandlePos(railX+20+100, railY);
            nextLevelButton.setSize(buttonLength, buttonLength);
            break;
        case e_game2State.GAME2STATE_LEVEL_END_FAIL:
            CLuiManager.removeElement(pauseButton);
            // The camera zooms in on the failed player.
            targetZoom = 1.5f;

            // Consecutive fails carry across attempts until a success resets them; three or more
            // earn hopeless hat-trick below.
            CLgame2instance.game2numConsecutiveFails++;

            ignoreThisTouch = true;
            CLglobals.setPaused(true);

            // Only level select and retry appear, 100 square, 60 units either side of centre at
            // three quarters of the screen height. railX, railY and i reuse the variables declared
            // in the success case, which share the switch's scope.
            railX = CLglobals.getScreenWidth_gl()/2;
            railY = CLglobals.getScreenHeight_gl()*0.75f;
            levelSelectButton.setHandlePos(railX-10-50, railY);
            levelSelectButton.setSize(100, 100);
            retryButton.setHandlePos(railX+10+50, railY);
            retryButton.setSize(100, 100);
            CLuiManager.addElement(levelSelectButton);
            CLuiManager.addElement(retryButton);

            if (CLgame2instance.game2numConsecutiveFails >= 3)
            {
                CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_HOPELESSHATTRICK);
            }

            numQueuedDialogs = 0;

            // Same just-earned scan as on success; tick opens the first dialog after 0.5 s.
            for (i=0; i<25; i++)
            {
                if (CLgame2instance.game2saveData.getAchievementJustEarned((e_achievementID)i))
                {
                    e_dialogType newQueuedDialog = (e_dialogType)(i+1+5);
                    queuedDialogs[numQueuedDialogs++] = newQueuedDialog;
                }
            }

            // The failed attempt's time and rings are recorded and saved.
            CLgame2instance.game2saveData.setFailedLevel(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel, CLgame2instance.game2levelTime, CLgame2instance.game2numCollectibles);
            CLgame2instance.game2saveData.save();
            break;
        }
    }
    
    /// <summary>
    /// Puts the player at the world origin with zero angle.
    /// </summary>
    void resetPlayerPos()
    {
        CLgame2instance.game2player.playerPosX = 0;
        CLgame2instance.game2player.playerPosY = 0;
        CLgame2instance.game2player.playerAngle = 0;
    }

    /// <summary>
    /// Hides every tutorial slot, clears its timer and string, and points the next tutorial at slot
    /// 0.
    /// </summary>
    void resetTutorials()
    {
        int i;
        for (i=0; i<MAX_ACTIVE_TUTORIALS; i++)
        {
            activeTutorials[i].tutorialVisible = false;
            activeTutorials[i].tutorialTimer = 0.0f;
            activeTutorials[i].tutorialStringNum = e_stringNum.STRING_TUTORIAL_01;
        }
        nextTutorialIndex = 0;
    }

    void setDebugRender(bool on)
    {
        debugRender = on;
    }

    /// <summary>
    /// Advances visible banners by game time and clears a slot once it has been up longer than
    /// TUTORIAL_DURATION, e.g. on the first frame past 3 s.
    /// </summary>
    void tickTutorials()
    {
        float deltaGameTime = CLglobals.getDeltaGameTime();
        
        int i;
        for (i=0; i<MAX_ACTIVE_TUTORIALS; i++)
        {
            if (activeTutorials[i].tutorialVisible)
            {
                activeTutorials[i].tutorialTimer += deltaGameTime;
                if (activeTutorials[i].tutorialTimer > TUTORIAL_DURATION)
                {
                    activeTutorials[i].tutorialVisible = false;
                    activeTutorials[i].tutorialStringNum = e_stringNum.STRING_TUTORIAL_01;
                    activeTutorials[i].tutorialTimer = 0.0f;
                }
            }
        }
    }

    /// <summary>
    /// Lays out held keys left to right from x 290, 45 apart, at y 50, and sends keys not held to y
    /// -50. Each call moves every icon 10% of the way to its target, so icons ease in and out.
    /// </summary>
    void tickKeys()
    {
        float keyX = 290;

        int i;
        for (i=0; i<4; i++)
        {
            if (CLgame2instance.game2player.numKeys[i] > 0)
            {
                // A hidden key first jumps to its slot x just above -50, which makes renderKeys
                // draw it, and then slides down into place.
                if (keyButtons[i].getMidPosY() <= -50) keyButtons[i].setMidPos(keyX, -49.9f);
                keyButtonTargetMidPos[i*2+0] = keyX;
                keyButtonTargetMidPos[i*2+1] = 50;
                keyX += 45.0f;
            }
            else
            {
                keyButtonTargetMidPos[i*2+1] = -50;
            }

            float diffX = keyButtonTargetMidPos[i*2+0]-keyButtons[i].getMidPosX();
            float diffY = keyButtonTargetMidPos[i*2+1]-keyButtons[i].getMidPosY();
            keyButtons[i].setMidPos(keyButtons[i].getMidPosX()+0.1f*diffX, keyButtons[i].getMidPosY()+0.1f*diffY);
        }
    }

    /// <summary>
    /// Counts down the counter's show time, never below 0, and moves the counter 10% per call
    /// toward 90 units above the bottom while time remains, or just below the screen once it runs
    /// out.
    /// </summary>
    void tickCollectiblesCount(float deltaTime)
    {
        CLgame2instance.game2collectiblesCountTimeRemaining = FMath.Max(0.0f, CLgame2instance.game2collectiblesCountTimeRemaining-deltaTime);

        if (CLgame2instance.game2collectiblesCountTimeRemaining > 0.0f)
        {
            collectiblesCountTargetY = CLglobals.getScreenHeight_gl()-90;
        }
        else
        {
            collectiblesCountTargetY = CLglobals.getScreenHeight_gl()+10;
        }

        collectiblesCountY += 0.1f*(collectiblesCountTargetY-collectiblesCountY);
    }

    void tickCamera()
    {
        // Zoom eases 2% of the gap each call. The view spans screen size / zoom world units, so
        // subtracting half of that from the player position keeps the player centred.
        currentZoom += 0.02f * (targetZoom - currentZoom);
        CLgame2instance.game2camera.setPos(CLgame2instance.game2player.playerPosX - CLglobals.getScreenWidth_gl()/2/currentZoom,
                             CLgame2instance.game2player.playerPosY - CLglobals.getScreenHeight_gl()/2/currentZoom,
                             0, 0);
        CLgame2instance.game2camera.setViewZoom(currentZoom);
    }

    /// <summary>
    /// Per-frame simulation. In countdown and play it ages the phase, ticks items and triggers, and
    /// either advances the level clock or runs the level-end animation. In every phase it then
    /// eases rotation speed, caps and subdivides movement and applies its collisions; hit damage,
    /// triggers and tutorials are limited to the phases noted below.
    /// </summary>
    void tickGameAndEditor()
    {
        float gameDT = CLglobals.getDeltaGameTime();

        if (game2State == e_game2State.GAME2STATE_PLAYING || game2State == e_game2State.GAME2STATE_321)
        {
            game2StateAge += gameDT;

            CLgame2instance.game2player.timeSinceLook += gameDT;

            CLgame2instance.game2itemInstances.tick(gameDT);
            CLgame2instance.game2movingItemInstances.tick(gameDT);
            CLgame2instance.game2triggerInstances.tick(gameDT);

            // The level clock runs only after GO and before the level ends; with slow time enabled
            // it advances at a tenth of game time.
            if (game2State != e_game2State.GAME2STATE_321 && !CLgame2instance.game2levelEnding)
            {
                CLgame2instance.game2levelTime += gameDT * (CLglobals.isSlowTimeEnabled() ? 0.1f : 1);

                CLgame2instance.game2player.tickPowerUps(gameDT);
                CLgame2instance.game2player.tickFacialExpressions(gameDT);

                // While unlocking, input is discarded, the player is pulled 10% per frame toward
                // the forced target, and the unlock time counts down to no less than 0.
                if (CLgame2instance.game2player.unlocking)
                {
                    CLgame2instance.game2player.playerPosX += 0.1f * (CLgame2instance.game2player.forceTargetPosX - CLgame2instance.game2player.playerPosX);
                    CLgame2instance.game2player.playerPosY += 0.1f * (CLgame2instance.game2player.forceTargetPosY - CLgame2instance.game2player.playerPosY);
                    CLgame2instance.game2player.wantToMoveX = 0;
                    CLgame2instance.game2player.wantToMoveY = 0;

                    CLgame2instance.game2player.unlockTime = FMath.Max(0, CLgame2instance.game2player.unlockTime-gameDT);
                }
            }
            else if (CLgame2instance.game2levelEnding)
            {
                // The level-end animation is timed with total time, kept separately from the
                // game-time phase age.
                float oldLevelEndTime = CLgame2instance.game2levelEndTime;
                CLgame2instance.game2levelEndTime += CLglobals.getDeltaTotalTime();

                // At most one scripted particle fires per frame. The first entry fires as soon as
                // time passes its trigger; later ones fire when this frame's step crosses their
                // trigger. The index advances only when a free particle was obtained.
                if (levelEndParticleDefIndex < levelEndParticleDefs.Length)
                {
                    levelEndParticleDef currentDef = levelEndParticleDefs[levelEndParticleDefIndex];

                    bool shouldTrigger = false;
                    if (levelEndParticleDefIndex == 0 && CLgame2instance.game2levelEndTime > currentDef.triggerTime)
                    {
                        shouldTrigger = true;
                    }
                    else if (oldLevelEndTime < currentDef.triggerTime && CLgame2instance.game2levelEndTime >= currentDef.triggerTime)
                    {
                        shouldTrigger = true;
                    }

                    if (shouldTrigger)
                    {
                        CLparticleInstance newFirework = CLgame2instance.particleInstances.getFree();
                        if (newFirework != null)
                        {
                            float inc = CLglobals.randomFloat()*50;

                            // A random pull of 0 to 50 toward the player on each axis: negative
                            // offsets grow and others shrink, so x 110 with a pull of 20 becomes
                            // 90.
                            float newPosX = currentDef.xPos < 0 ? currentDef.xPos + inc : currentDef.xPos - inc;
                            float newPosY = currentDef.yPos < 0 ? currentDef.yPos + inc : currentDef.yPos - inc;
                            // Lifetime between 0.8 and 1.2 s.
                            float persistence = SWIPE_TUTORIAL_AVERAGE_DURATION_TO_TRIGGER + 0.4f * CLglobals.randomFloat();

                            CLparticleInstance.e_particleType finalParticleType = currentDef.particleType;
                            if (finalParticleType == CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED)
                            {
                                // Stars are recounted as gameStateStart will count them: 3
                                // upgrades the star to gold, and 4, reachable here only in
                                // platinum mode, to platinum.
                                int numStars = 0;

                                if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles/2) numStars++;
                                if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles) numStars++;
                                if (CLgame2instance.game2levelTime <= CLgame2instance.game2player.applyRegularTimeScalar(CLgame2instance.game2map.getRegularTargetTimeSeconds())) numStars++;
                                if (numStars == 3 && CLgame2instance.game2levelTime <= CLgame2instance.game2player.applyPlatinumTimeScalar(CLgame2instance.game2map.getPlatinumTargetTimeSeconds()) && CLgame2instance.game2platinumMode) numStars++;

                                if (numStars == 4) finalParticleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_PLATINUM;
                                else if (numStars == 3) finalParticleType = CLparticleInstance.e_particleType.PARTICLETYPE_ANIMATED_STAR_GOLD;
                            }

                            newFirework.initialise(finalParticleType, CLgame2instance.game2player.playerPosX + newPosX, CLgame2instance.game2player.playerPosY + newPosY, persistence);
                            levelEndParticleDefIndex++;
                        }
                    }
                }

                // The end animation zooms to 2.5, pulls the player 3 x dt of the gap per frame
                // toward the forced target, cancels input and forces, multiplies spin by 1 + 1.5 x
                // dt, and shrinks the player 60 units per second; once its size is 5 or less the
                // success phase begins.
                targetZoom = 2.5f;
                CLgame2instance.game2player.playerPosX += 3.0f*gameDT * (CLgame2instance.game2player.forceTargetPosX-CLgame2instance.game2player.playerPosX);
                CLgame2instance.game2player.playerPosY += 3.0f*gameDT * (CLgame2instance.game2player.forceTargetPosY-CLgame2instance.game2player.playerPosY);
                CLgame2instance.game2player.wantToMoveX = 0;
                CLgame2instance.game2player.wantToMoveY = 0;
                CLgame2instance.game2player.forceMoveX = 0;
                CLgame2instance.game2player.forceMoveY = 0;
                CLgame2instance.game2player.rotateSpeedRadiansPerSecond *= 1.0f+1.5f*gameDT;
                CLgame2instance.game2player.currentSize -= (SWIPE_SPEED_TUTORIAL_THRESHOLD_TO_TRIGGER-20)*gameDT;
                if (CLgame2instance.game2player.currentSize <= 5)
                {
                    gameStateStart(e_game2State.GAME2STATE_LEVEL_END_SUCCESS);
                }
            }

        }

        // Outside the level end, rotation speed steps toward its target by rotateAcceleration per
        // frame and is clamped so it never overshoots.
        if (!CLgame2instance.game2levelEnding)
        {
            if (CLgame2instance.game2player.rotateSpeedRadiansPerSecond < CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond)
            {
                CLgame2instance.game2player.rotateSpeedRadiansPerSecond += CLgame2instance.game2player.rotateAcceleration;
                if (CLgame2instance.game2player.rotateSpeedRadiansPerSecond > CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond) CLgame2instance.game2player.rotateSpeedRadiansPerSecond = CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond;

            }
            else if (CLgame2instance.game2player.rotateSpeedRadiansPerSecond > CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond)
            {
                CLgame2instance.game2player.rotateSpeedRadiansPerSecond -= CLgame2instance.game2player.rotateAcceleration;
                if (CLgame2instance.game2player.rotateSpeedRadiansPerSecond < CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond) CLgame2instance.game2player.rotateSpeedRadiansPerSecond = CLgame2instance.game2player.targetRotateSpeedRadiansPerSecond;
            }
        }

        float maxMove;
        float mag;

        // A requested move longer than max speed x dt feeds its excess into the moving average,
        // and without averaged move deltas it is scaled down to the cap. A request of 50 against a
        // cap of 30 adds 20 with weight 1/30 and shrinks the move to 30.
        maxMove = CLgame2instance.game2player.getMaxMoveSpeed() * CLglobals.getDeltaGameTime();
        mag = FMath.Sqrt(CLgame2instance.game2player.wantToMoveX * CLgame2instance.game2player.wantToMoveX + CLgame2instance.game2player.wantToMoveY * CLgame2instance.game2player.wantToMoveY);
        if (mag > maxMove)
        {
            currentAverageSpeedExcess = (currentAverageSpeedExcess * (SWIPE_SPEED_TUTORIAL_NUM_SAMPLES-1) + (mag-maxMove)) / SWIPE_SPEED_TUTORIAL_NUM_SAMPLES;
            if (!CLgame2instance.game2player.useAverageMoveDeltas())
            {
                float scale = maxMove / mag;
                CLgame2instance.game2player.wantToMoveX *= scale;
                CLgame2instance.game2player.wantToMoveY *= scale;
                mag *= scale;
            }
        }

        // Long moves are split into steps of at most 20 units for collision: a 30-unit move
        // becomes 2 steps of 15, each given dt/2. Stepping stops at the first step that reports
        // holding outside.
        int subdivisions = 1;
        if (mag > 20)
        {
            subdivisions = (int)FMath.Ceiling(mag/20);
            CLgame2instance.game2player.wantToMoveX /= subdivisions;
            CLgame2instance.game2player.wantToMoveY /= subdivisions;
        }

        int holdingOutside = 0;
        hit.fatal = false;
        int i;
        for (i=0; i<subdivisions && holdingOutside==0; i++)
            holdingOutside = CLgame2instance.game2player.handleMovement(gameDT/subdivisions, !CLgame2instance.game2levelEnding, true, hit);
        // Requested movement is consumed every frame.
        CLgame2instance.game2player.wantToMoveX = 0;
        CLgame2instance.game2player.wantToMoveY = 0;

        if (game2State == e_game2State.GAME2STATE_PLAYING || game2State == e_game2State.GAME2STATE_321)
        {
            tickCamera();

            // A non-zero result means the player pushed into geometry. The hit sound always plays,
            // but damage applies only once the damage interval has passed or on a fatal hit.
            if (holdingOutside != 0)
            {
                // Hit a wall or something
                CLaudioManager.playSound(e_soundNum.SOUND_G2_HIT_SIDE, 0.101f);

                if (CLgame2instance.game2player.timeSinceDamage > CLgame2instance.game2player.currentPlayerAttributes.damageInterval
                    || hit.fatal)
                {
                    // Each damaging hit adds the time penalty (a tenth with slow time) and removes
                    // health (a tenth with slow health reduction); a fatal hit sets health to 0.
                    CLgame2instance.game2levelTime += CLgame2instance.game2player.currentPlayerAttributes.timePenaltyPerHit * (CLglobals.isSlowTimeEnabled() ? 0.1f : 1);

                    if (!hit.fatal)
                        CLgame2instance.game2player.health -= CLgame2instance.game2player.currentPlayerAttributes.healthDecreasePerHit * (CLglobals.isSlowHealthReductionEnabled() ? 0.1f : 1);
                    else
                        CLgame2instance.game2player.health = 0;

                    CLgame2instance.game2player.timeSinceDamage = 0.0f;
                    // One of six consecutive sound values starting at 30, chosen at random.
                    CLaudioManager.playSound((e_soundNum)(30+(CLglobals.randomInt() % 6)), 0.101f);
                    CLgame2instance.game2player.setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY);

                    CLparticleInstance newHitParticle = CLgame2instance.particleInstances.getFree();
                    if (newHitParticle != null)
                    {
                        float persistence = 1.0f;
                        newHitParticle.initialise(CLparticleInstance.e_particleType.PARTICLETYPE_HIT_SIDE, hit.hitX, hit.hitY, persistence);
                    }

                    // Health at 0 starts the fail phase; the rest of this hit's handling still
                    // runs in the same frame.
                    if (CLgame2instance.game2player.health <= 0.0f)
                    {
                        CLaudioManager.playSound(e_soundNum.SOUND_G2_GAMEOVER_DEAD, 0);
                        CLgame2instance.game2player.health = 0.0f;
                        gameStateStart(e_game2State.GAME2STATE_LEVEL_END_FAIL);
                    }

                    // Only results with bit 0 set count as side hits for the clean-run
                    // achievements, and only while collision counting is enabled.
                    if ((holdingOutside & 1) != 0)
                    {
                        if (CLglobals.shouldCountCollisions())
                            CLgame2instance.game2player.numSideHits++;
                    }

                    // Every damaging hit adds to the lifetime collision total and starts a camera
                    // shake.
                    CLgame2instance.game2saveData.incrementTotalCollisions();
                    CLgame2instance.game2camera.beginShake(0.5f, 8, 6, 20, 3);
                }
            }

            CLgame2instance.game2player.handleItemCollisions();
        }

        // Trigger checks and tutorials run only during play.
        if (game2State == e_game2State.GAME2STATE_PLAYING)
        {
            // Trigger collisions
            CLgame2triggerInstance trig = CLgame2instance.game2triggerInstances.checkCollisionsWithPoint(CLgame2instance.game2player.playerPosX, CLgame2instance.game2player.playerPosY);

            // A trigger the player stands in is activated and its tutorial string offered;
            // triggerTutorialWithText ignores strings already seen.
            if (trig != null)
            {
                trig.activate();
                triggerTutorialWithText(trig.getTrigger().getStringNum());
            }

            // Sustained over-speed shows the slow-down tutorial; milder excess only turns a normal
            // face tired.
            if (currentAverageSpeedExcess > SWIPE_SPEED_TUTORIAL_THRESHOLD_TO_TRIGGER)
            {
                triggerTutorialWithText(e_stringNum.STRING_TUTORIAL_18);
            }
            else if (currentAverageSpeedExcess > SWIPE_SPEED_THRESHOLD_FOR_TIRED_EXPRESSION)
            {
                if (CLgame2instance.game2player.currentFacialExpression == CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL)
                    CLgame2instance.game2player.setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_TIRED);
            }

            tickTutorials();

        }

        // Key icons, the ring counter and player vertices update in every phase; the ring counter
        // uses total time so it keeps moving while game time is paused.
        tickKeys();

        tickCollectiblesCount(CLglobals.getDeltaTotalTime());

        CLgame2instance.game2player.updateVertices();

    }

    /// <summary>
    /// Advances the results reveal. Most steps wait 0.3 s, play a sound and start the next step.
    /// tick advances the ages after this call, so each step sees the age from the end of the
    /// previous frame.
    /// </summary>
    void tickSuccessPage()
    {
        switch (game2SubState)
        {
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_COMPLETE:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_STARS);
            }
            break;
        // A sound plays for each earned star as the age crosses 0.1, 0.3 and 0.5 s, and the next
        // step starts after 0.7 s. Because of the else-if chain, the move-on test only runs on
        // frames without a crossing.
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_STARS:
            if (game2SubStateLastTotalAge <= 0.1f && game2SubStateTotalAge > 0.1f)
            {
                if (numStars_display >= 1) CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_STAR1, 0);
            }
            else if (game2SubStateLastTotalAge <= 0.3f && game2SubStateTotalAge > 0.3f)
            {
                if (numStars_display >= 2) CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_STAR2, 0);
            }
            else if (game2SubStateLastTotalAge <= 0.5f && game2SubStateTotalAge > 0.5f)
            {
                if (numStars_display >= 3) CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_STAR3, 0);
            }
            else if (game2SubStateTotalAge > 0.1f+0.2f+0.2f+0.2f)
            {
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS);
            }
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_RINGS_COLLECTED, 0);
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS_COUNT);
            }
            break;
        // With rings missing, the clock and time lines are skipped and the result word follows;
        // with all rings collected the clock comes next.
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS_COUNT:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles)
                {
                    game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_CLOCK);
                }
                else
                {
                    CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_GOOD_OR_PERFECT, 0);
                    game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT);
                }
            }
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_CLOCK:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_TIME_TAKEN, 0);
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_TARGET);
            }
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_TARGET:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_TIME_TAKEN, 0);
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_ACTUAL);
            }
            break;
        // The previous-best step is shown only when a best time below 999 was stored.
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_ACTUAL:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                if (previousBestTime < 999)
                {
                    CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_TIME_TAKEN, 0);
                    game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_BEST);
                }
                else
                {
                    CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_GOOD_OR_PERFECT, 0);
                    game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT);
                }
            }
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_BEST:
            if (game2SubStateTotalAge > 0.1f+0.2f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_GOOD_OR_PERFECT, 0);
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT);
            }
            break;
        // An improvement adds a 1 s badge step after 0.3 s; otherwise dialogs start after 0.5 s.
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT:
            if (game2SubStateTotalAge > 0.1f+0.2f && (improvedStars || improvedTime))
            {
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT);
            }
            else if (game2SubStateTotalAge > 0.1f+0.2f+0.2f)
            {
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG);
            }
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT:
            if (game2SubStateTotalAge > 1.0f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_BESTTIME, 0);
                game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG);
            }
            break;
        // The dialog and button steps wait for dialog or touch input; the default entry, reached
        // by the fail sub-states, moves to the buttons step.
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG:
            break;
        case e_game2SubState.GAME2SUBSTATE_SUCCESS_BUTTONS:
            break;
        default:
            game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_BUTTONS);
            break;
        }
    }

    /// <summary>
    /// Frame-time tally since construction: frames under 0.02 s, under 0.038 s, and longer.
    /// </summary>
    double lastTime = 0;
    int count60 = 0;
    int count30 = 0;
    int count20 = 0;

    /// <summary>
    /// Per-frame entry point: updates the frame tally, ticks the pause menu if any, runs the
    /// current phase, and finally ticks the camera.
    /// </summary>
    public void tick()
    {
        double thisTime = CLglobals.getAbsoluteTime();
        float deltaTime = (float)(thisTime - lastTime);
        lastTime = thisTime;

        if (deltaTime < 0.02f) count60++;
        else if (deltaTime < 0.038f) count30++;
        else count20++;

        float gameDT = CLglobals.getDeltaGameTime();
        float totalDT = CLglobals.getDeltaTotalTime();

        if (ingameMenu != null) ingameMenu.tick();

        switch (game2State)
        {
        case e_game2State.GAME2STATE_PAUSED:
            break;
        // Countdown sounds play when the age this frame would reach crosses 0.01, 0.75, 1.5 and
        // 2.25 s. At 2.25 play starts, and a finger already down begins steering at once. The age
        // itself is advanced inside tickGameAndEditor.
        case e_game2State.GAME2STATE_321:
            float oldAge = game2StateAge;
            float newAge = game2StateAge+totalDT;

            if (oldAge <= 0.01f && newAge > 0.01f) CLaudioManager.playSound(e_soundNum.SOUND_G2_3, 0);
            if (oldAge <= 0.75f && newAge > 0.75f) CLaudioManager.playSound(e_soundNum.SOUND_G2_2_1, 0);
            if (oldAge <= 1.50f && newAge > 1.50f) CLaudioManager.playSound(e_soundNum.SOUND_G2_2_1, 0);
            if (oldAge <= 2.25f && newAge > 2.25f)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_GO, 0);
                gameStateStart(e_game2State.GAME2STATE_PLAYING);
                if (CLmultiTouch.numTouches > 0)
                {
                    touchState = e_touchState.TOUCHSTATE_MOVING;
                }
                else
                {
                    Console.WriteLine("numtouches={0}", CLmultiTouch.numTouches);
                }
                // The magnet offer ends at GO.
                if (ringMagnetAvailable) CLuiManager.removeElement(ringMagnetButton);
            }

            tickGameAndEditor();
            CLgame2instance.particleInstances.tick(totalDT);
            break;
        case e_game2State.GAME2STATE_PLAYING:
            // In-game music starts when game2StateAge crosses 0.75 s of play, unless looping music
            // is already playing or the level is ending.
            if (game2StateAge <= 0.75f && game2StateAge+gameDT > 0.75f
                && !CLaudioManager.isLoopingMusicPlaying() && !CLgame2instance.game2levelEnding)
            {
                CLaudioManager.startNextIngameTrack();

            }
            tickGameAndEditor();
            CLgame2instance.particleInstances.tick(totalDT);
            break;
        // After death only the camera, particles and phase age move; the world is frozen.
        case e_game2State.GAME2STATE_PLAYER_DEATH:
            tickCamera();
            CLgame2instance.particleInstances.tick(totalDT);
            
            game2StateAge += totalDT;
            break;
        // The results reveal runs on total time because gameStateStart paused game time on
        // success.
        case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
            game2StateAge += totalDT;

            tickCamera();
            CLgame2instance.particleInstances.tick(totalDT);

            tickSuccessPage();
            game2SubStateGameAge += gameDT;
            game2SubStateLastTotalAge = game2SubStateTotalAge;
            game2SubStateTotalAge += totalDT;
            break;
        case e_game2State.GAME2STATE_LEVEL_END_FAIL:
            tickCamera();
            CLgame2instance.particleInstances.tick(totalDT);

            game2StateAge += totalDT;
            // After 0.5 s the fail dialog opens if any achievement dialog is queued; it is not
            // re-entered while already showing.
            if (game2StateAge > 0.5f && game2SubState != e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG)
            {
                if (numQueuedDialogs > 0)
                    game2SubStateStart(e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG);
            }
            break;
        }

        CLgame2instance.game2camera.tick();
    }

    /// <summary>
    /// Draws the map's shadow layer offset by (60, 30), then a full-screen parallax background quad
    /// behind the level.
    /// </summary>
    void renderLevelBackground()
    {
        if (!CLglobals.isIPad1())
        {
            // The shadow pass is skipped when CLglobals.isIPad1() is true. It is drawn through a
            // matrix translated by (60, 30), so its culling rectangle is shifted the same amount
            // the other way.
            Matrix4 mvpMatrix = CLgame2instance.game2camera.getMatrix() * Matrix4.Translation (60, 30, 0);
            
            // The screen rectangle, sized screen pixels / zoom, is converted to world corners for
            // culling.
            float[] screenPosBottomLeft = new float[] {0, 0};
            float[] screenPosTopRight = new float[]{CLglobals.getScreenWidth_pixels()/currentZoom, CLglobals.getScreenHeight_pixels()/currentZoom};
            float[] topLeft = new float[2];
            float[] bottomRight = new float[2];
            CLgame2instance.game2camera.getWorldPosFromScreenPos(topLeft, screenPosBottomLeft);
            CLgame2instance.game2camera.getWorldPosFromScreenPos(bottomRight, screenPosTopRight);

            CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_G2FG);
            CLshaderManager.setMVPmatrix(mvpMatrix);
            // Texture coordinates are doubled when CLglobals.isIPad3() is true.
            CLshaderManager.setStaticTexcoordScale(CLglobals.isIPad3() ? 2.0f : 1.0f);
            CLtextureManager.selectTexture(shadowFgTexID);
            // Filled polygons are drawn only without debug render and when the map has no concave
            // polygons; edges only need debug render off.
            if (!debugRender && !CLgame2instance.game2map.polys.anyConcavePolys())
                CLgame2instance.game2map.polys.renderPolys(topLeft[0]-60, topLeft[1]-30, bottomRight[0]-60, bottomRight[1]-30);

            CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_G2EDGES);
            CLshaderManager.setMVPmatrix(mvpMatrix);
            CLshaderManager.setStaticTexcoordScale(CLglobals.isIPad3() ? 2.0f : 1.0f);
            CLtextureManager.selectTexture(shadowEdgeTexID);
            CLtextureManager.selectTexture2(shadowFgTexID);
            if (!debugRender)
                CLgame2instance.game2map.polys.renderEdges(topLeft[0]-60, topLeft[1]-30, bottomRight[0]-60, bottomRight[1]-30);
        }

        if (!debugRender)
        {

            float[] cameraPos = CLgame2instance.game2camera.getPos();

            float camX = cameraPos[0];
            float camY = cameraPos[1];
            float screenWidth = CLglobals.getScreenWidth_gl()/currentZoom;
            float screenHeight = CLglobals.getScreenHeight_gl()/currentZoom;

            // Four x,y,z vertices for a triangle strip: (camX, camY), (camX+w, camY), (camX,
            // camY+h), (camX+w, camY+h), all at z -5000 behind the level.
            bgPositions[0] = bgPositions[6] = camX;
            bgPositions[3] = bgPositions[9] = camX+screenWidth;

            bgPositions[1] = bgPositions[4] = camY;
            bgPositions[7] = bgPositions[10] = camY+screenHeight;

            bgPositions[2] = bgPositions[5] = bgPositions[8] = bgPositions[11] = -5000;

            float scalar = CLglobals.isIPad3() ? 2.0f : 1.0f;
            // Texture coordinates scroll at 0.8 of camera movement for parallax, with one texture
            // repeat per 1024 world units, or per 512 when the scalar is 2.
            bgSTs[0] = bgSTs[4] = (camX*0.8f*scalar)/1024;
            bgSTs[2] = bgSTs[6] = ((camX*0.8f+screenWidth)*scalar)/1024;
            bgSTs[1] = bgSTs[3] = (camY*0.8f*scalar)/1024;
            bgSTs[5] = bgSTs[7] = ((camY*0.8f+screenHeight)*scalar)/1024;

            bgVertices.SetVertices(0, bgPositions);
            bgVertices.SetVertices(1, bgSTs);

            CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
            CLshaderManager.setMVPmatrix(CLgame2instance.game2camera.getMatrix());
            CLtextureManager.selectTexture(CLgame2instance.game2map.getBackgroundTextureID());
            // Blending is turned off when CLglobals.isIPad1() is true.
            if (CLglobals.isIPad1()) CLgl.enableBlend(false);
            else CLgl.enableBlend(true);
            // With these factors the written colour is background x (1 - existing colour); the
            // existing colour itself contributes nothing.
            CLgl.blendFunc(BlendFuncFactor.OneMinusDstColor, BlendFuncFactor.Zero);
            CLglobals.graphics.SetVertexBuffer(0, bgVertices);
            CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
        }

    }

    /// <summary>
    /// Reused each frame by renderLevelBackground: four vertices, positions as three floats in
    /// stream 0 and texture coordinates as two floats in stream 1.
    /// </summary>
    Sce.PlayStation.Core.Graphics.VertexBuffer bgVertices =
        new Sce.PlayStation.Core.Graphics.VertexBuffer(4,
        Sce.PlayStation.Core.Graphics.VertexFormat.Float3,
        Sce.PlayStation.Core.Graphics.VertexFormat.Float2);
    float[] bgPositions = new float[12];
    float[] bgSTs = new float[8];

    /// <summary>
    /// Draws the current phase back to front: background, player shadow, one pass of moving items,
    /// back poly buffers, foreground, the other moving-item pass and items, front poly buffers,
    /// player, particles, then HUD and overlays. The pause menu is drawn last, on top.
    /// </summary>
    public void render()
    {

        // Both poly buffers are ticked every frame, before any phase draws them.
        CLgame2instance.polyBuffers_back_pos3fst2f.tick();
        CLgame2instance.polyBuffers_front_pos3fst2f.tick();

        switch (game2State)
        {
        case e_game2State.GAME2STATE_PAUSED:
            // While paused the level is still drawn in full so the menu appears over it.
            renderLevelBackground();

            CLgame2instance.game2player.renderShadow(playerTexID);
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());


            CLgame2instance.game2player.renderPlayer(playerTexID);
            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);

            renderTime();

            if (CLglobals.isUIenabled())
            {
                renderHealth();
                renderKeys();
                renderCollectiblesCount();
            }

            renderTutorial();

            break;
        case e_game2State.GAME2STATE_321:
            renderLevelBackground();

            CLgame2instance.game2player.renderShadow(playerTexID);
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());


            CLgame2instance.game2player.renderPlayer(playerTexID);
            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);

            renderTime();

            if (CLglobals.isUIenabled())
            {
                renderHealth();
                renderKeys();
                renderCollectiblesCount();
            }

            // Countdown digits 3, 2 and 1 each last 0.75 s, growing from startSize to endSize and
            // fading out over their final 0.35 s; other languages use smaller sizes and font 1.
            // Colours carry alpha in the low byte.
            float startSize = CLgame2strings.languageIsEnglish() ? 177.75f : 119; //@ZOOM
            float endSize = CLgame2strings.languageIsEnglish() ? 296.25f : 237; //@ZOOM

            if (game2StateAge <= 0.75f)
            {
                float fontSize = CLmathUtil.mapRange_clamp(game2StateAge, 0.0f, 0.75f, startSize, endSize);
                int alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 0.4f, 0.75f, 255, 0);
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText("3", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                else CLfontManager.getFont1(fontSize).renderUnformattedText("3", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0x7E00A800 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }
            else if (game2StateAge <= 1.50f)
            {
                float fontSize = CLmathUtil.mapRange_clamp(game2StateAge, 0.75f, 1.5f, startSize, endSize);
                int alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 1.15f, 1.50f, 255, 0);
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText("2", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                else CLfontManager.getFont1(fontSize).renderUnformattedText("2", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0x7E00A800 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }
            else if (game2StateAge <= 2.25f)
            {
                float fontSize = CLmathUtil.mapRange_clamp(game2StateAge, 1.50f, 2.25f, startSize, endSize);
                int alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 1.9f, 2.25f, 255, 0);
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText("1", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                else CLfontManager.getFont1(fontSize).renderUnformattedText("1", fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0x7E00A800 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }

            // The level name and previous best appear only on a fresh start, not after a restart
            // from a checkpoint.
            if (CLgame2instance.game2checkpointItem == null)
            {
                float previousBest = CLgame2instance.game2saveData.getBestTime(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
                bool hasPreviousBest = previousBest < 999;
                float leftEdge = 0;
                float bottomEdge = 0;

                // Left margin is 20 for Chinese, Japanese and Korean and 10 otherwise.
                float offsetX = CLgame2strings.getLanguage() == e_language.LANGUAGE_CHINESE
                    || CLgame2strings.getLanguage() == e_language.LANGUAGE_JAPANESE
                    || CLgame2strings.getLanguage() == e_language.LANGUAGE_KOREAN ? 20 : 10;

                // The level label sits 10 above the bottom without a previous best; with one it is
                // raised to 20 (English) or 40 to leave room for the best-time line.
                float levelText2Y = CLglobals.getScreenHeight_gl() - (hasPreviousBest ? CLgame2strings.languageIsEnglish() ? 20 : 40 : 10);

                int alpha;
                // The label fades in over the first 0.5 s and out from 1.75 to 2.25 s, so it is
                // gone by GO.
                if (game2StateAge < 1.0f) alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 0.0f, 0.5f, 0, 255);
                else alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 1.75f, 2.25f, 255, 0);

                // Label size maps screen width 800..1280 onto 71..118.
                float levelTextSize = CLmathUtil.mapRange_clamp(CLglobals.getScreenWidth_gl(), 800, 1280, 71, 118); // @MULTIRES
                string levelString = string.Format(CLgame2strings.getString(e_stringNum.STRING_LEVEL_X_XX), CLgame2instance.game2currentChapter+1, CLgame2instance.game2currentLevel+1);
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderFormattedText(levelString, levelTextSize, CLgame2instance.game2OrthoCamera, offsetX, levelText2Y, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED, out leftEdge, out bottomEdge);
                else CLfontManager.getFont1(levelTextSize*0.8f).renderFormattedText(levelString, levelTextSize*0.8f, CLgame2instance.game2OrthoCamera, offsetX, levelText2Y, 0xFFFFFFFF | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED, out leftEdge, out bottomEdge);

                if (hasPreviousBest)
                {
                    // Previous best in hundredths: 75.34 s gives 7534, that is 1 minute, 15
                    // seconds and 34 hundredths.
                    int targetTime10ms = (int)(previousBest * 100);
                    if (targetTime10ms > 600000-1) targetTime10ms = 600000-1; // Haxx - limit time to 99:59.99 to avoid overflow
                    int targetTimeMins = targetTime10ms / 6000;
                    int targetTimeSecs = (targetTime10ms/100) - targetTimeMins*60;
                    int targetTime1ms = targetTime10ms % 100;
                    float hBestOffset = CLgame2strings.languageIsEnglish() ? -offsetX : 0;
                    string txtHeader = string.Format(CLgame2strings.getString(e_stringNum.STRING_PREVIOUS_BEST_INC_TIME), targetTimeMins, targetTimeSecs, targetTime1ms);
                    // Centred under the level label using half of its measured width.
                    CLfontManager.getFont1(26).renderUnformattedText(txtHeader, 26, CLgame2instance.game2OrthoCamera, offsetX + leftEdge/2 + hBestOffset, CLglobals.getScreenHeight_gl() - 10, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                }
            }


            break;
        case e_game2State.GAME2STATE_PLAYING:
            renderLevelBackground();

            CLgame2instance.game2player.renderShadow(playerTexID);
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());


            CLgame2instance.game2player.renderPlayer(playerTexID);
            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);

            renderTime();

            if (CLglobals.isUIenabled())
            {
                renderHealth();
                renderKeys();
                renderCollectiblesCount();
            }

            // GO shows for the first 0.75 s of play, larger than the digits and fading over its
            // last 0.35 s.
            if (game2StateAge <= 0.75f)
            {
                startSize = CLgame2strings.languageIsEnglish() ? 237 : 100; //@ZOOM
                endSize = CLgame2strings.languageIsEnglish() ? 474 : 250; //@ZOOM
                float fontSize = CLmathUtil.mapRange_clamp(game2StateAge, 0.0f, 0.75f, startSize, endSize);
                int alpha = (int)CLmathUtil.mapRange_clamp(game2StateAge, 0.4f, 0.75f, 255, 0);
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_GO), fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0xFFFFFF00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                else CLfontManager.getFont1(fontSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_GO), fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/3, 0x7E00A800 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }

            renderTutorial();
            break;
        case e_game2State.GAME2STATE_PLAYER_DEATH:
            renderLevelBackground();

            CLgame2instance.game2player.renderShadow(playerTexID);
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            CLgame2instance.game2player.renderPlayer(playerTexID);
            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);
                
            break;
        // On success the player and its shadow are not drawn, since the player has shrunk away in
        // the level-end animation.
        case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
            renderLevelBackground();

            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);

            renderSuccessScreen();
            break;
        case e_game2State.GAME2STATE_LEVEL_END_FAIL:
            renderLevelBackground();

            CLgame2instance.game2player.renderShadow(playerTexID);
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, true);

            CLgame2instance.polyBuffers_back_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            renderLevelForeground();
            CLgame2instance.game2movingItemInstances.render(CLgame2instance.game2camera, false);
            CLgame2instance.game2itemInstances.render(CLgame2instance.game2camera);

            CLgame2instance.polyBuffers_front_pos3fst2f.render(CLgame2instance.game2camera.getMatrix());

            CLgame2instance.game2player.renderPlayer(playerTexID);
            CLgame2instance.particleInstances.render(CLgame2instance.game2camera);

            renderFailScreen();
            break;
        }

        if (ingameMenu != null) ingameMenu.render();
    }

    /// <summary>
    /// Reused corner arrays for foreground culling; topLeftScreenPos stays at (0, 0).
    /// </summary>
    float[] topLeftScreenPos = new float[2];
    float[] bottomRightScreenPos = new float[2];
    float[] topLeftWorldPos = new float[2];
    float[] bottomRightWorldPos = new float[2];
    /// <summary>
    /// Draws the map's foreground polygons and edges in world space, culled to the visible
    /// rectangle; polygons are skipped in debug render or when any polygon is concave.
    /// </summary>
    void renderLevelForeground()
    {

        bottomRightScreenPos[0] = CLglobals.getScreenWidth_pixels()/currentZoom;
        bottomRightScreenPos[1] = CLglobals.getScreenHeight_pixels()/currentZoom;
        CLgame2instance.game2camera.getWorldPosFromScreenPos(topLeftWorldPos, topLeftScreenPos);
        CLgame2instance.game2camera.getWorldPosFromScreenPos(bottomRightWorldPos, bottomRightScreenPos);

        CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_G2FG);
        CLshaderManager.setMVPmatrix(CLgame2instance.game2camera.getMatrix());
        CLshaderManager.setStaticTexcoordScale(CLglobals.isIPad3() ? 2.0f : 1.0f);
        CLtextureManager.selectTexture(CLgame2instance.game2map.getForegroundTextureID());
        if (!debugRender && !CLgame2instance.game2map.polys.anyConcavePolys())
            CLgame2instance.game2map.polys.renderPolys(topLeftWorldPos[0], topLeftWorldPos[1], bottomRightWorldPos[0], bottomRightWorldPos[1]);

        CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_G2EDGES);
        CLshaderManager.setMVPmatrix(CLgame2instance.game2camera.getMatrix());
        CLshaderManager.setStaticTexcoordScale(CLglobals.isIPad3() ? 2.0f : 1.0f);
        CLtextureManager.selectTexture(edgeTexID);
        CLtextureManager.selectTexture2(CLgame2instance.game2map.getForegroundTextureID());
        if (!debugRender)
            CLgame2instance.game2map.polys.renderEdges(topLeftWorldPos[0], topLeftWorldPos[1], bottomRightWorldPos[0], bottomRightWorldPos[1]);

    }

    /// <summary>
    /// Red bar of length health x (256 - 70), so a health of 1 gives 186 units, drawn under a 256
    /// by 65 frame sprite.
    /// </summary>
    void renderHealth()
    {
        CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);

        float x = 10;
        float y = 20;
        float finalBarSizeX = 256;
        float finalBarSizeY = 65;

        CLrenderFunctions.drawFillRectangle((int)(x+60), (int)(y+22), (int)(CLgame2instance.game2player.health*(finalBarSizeX-70)), 20, 255, 0, 0, 255);
        CLrenderFunctions.drawTextureRectangle((int)x, (int)y, (int)finalBarSizeX, (int)finalBarSizeY, playerTexID, 640/1024.0f, 64/1024.0f, 896/1024.0f, 129/1024.0f);

        CLrenderFunctions.end2d();
    }

    /// <summary>
    /// Icons above y -50 are drawn in one 2D batch; quantity labels for counts above 1 are drawn
    /// after that batch ends.
    /// </summary>
    void renderKeys()
    {
        CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);

        int i;
        for (i=0; i<4; i++) if (keyButtons[i].getMidPosY() > -50) keyButtons[i].render(true);

        CLrenderFunctions.end2d();

        for (i=0; i<4; i++) if (keyButtons[i].getMidPosY() > -50) if (CLgame2instance.game2player.numKeys[i] > 1) keyButtons[i].renderQuantity(CLgame2instance.game2player.numKeys[i]);
    }

    /// <summary>
    /// Not drawn while the counter sits at its parked y just below the screen. The text starts 74
    /// units right of the icon, which is 74 square and raised by (74 - 70) / 2 = 2.
    /// </summary>
    void renderCollectiblesCount()
    {
        if (collectiblesCountY < CLglobals.getScreenHeight_gl()+10)
        {
            float x = 10;
            float h = 74;

            CLfontManager.font6.renderUnformattedText(CLgame2instance.game2numCollectibles + "/" + CLgame2instance.game2totalCollectibles, 95, CLgame2instance.game2OrthoCamera, x+h, collectiblesCountY, 0xffffffff, CLglobals.getScreenWidth_gl(), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
            CLrenderFunctions.drawTextureRectangle(x, collectiblesCountY-(h-70)/2, h, h, collectiblesIconTexID, 384/1024.0f, 256/1024.0f, 512/1024.0f, 384/1024.0f);
            CLrenderFunctions.end2d();

        }

    }

    /// <summary>
    /// For each visible banner, wraps its text to the screen width less 80, then grows a vignette
    /// box and the text from the top centre to full size centred at y 120 + half the text height.
    /// </summary>
    void renderTutorial()
    {
        int i;
        for (i=0; i<MAX_ACTIVE_TUTORIALS; i++)
        {
            if (activeTutorials[i].tutorialVisible)
            {
                CLfont font = CLfontManager.getFont1(40);
                string replacementString;
                float replacementWidth;
                float replacementHeight;
                int numLines;
                font.formatText(CLgame2strings.getString(activeTutorials[i].tutorialStringNum),
                    40,
                    out replacementString,
                    CLglobals.getScreenWidth_gl()-40-40,
                    out replacementWidth,
                    out replacementHeight,
                    out numLines);

                float[] targetMiddle = {CLglobals.getScreenWidth_gl()/2, 0}; //@MULTIRES
                float[] targetMiddle2 = {CLglobals.getScreenWidth_gl()/2, 120+replacementHeight/2};
                float[] sourceSize = {0, 0};
                float[] targetSize = {replacementWidth/2, replacementHeight/2};

                // Growth is the sine of the timer mapped from 0..0.5 s onto 0..pi/2, so the box is
                // full size at 0.5 s; at 0.25 s the scalar is sin(pi/4), about 0.71.
                float scalar = FMath.Sin (CLmathUtil.mapRange_clamp(activeTutorials[i].tutorialTimer/TUTORIAL_APPEAR_TIME, 0.0f, TUTORIAL_FAST_DISAPPEAR_TIME, 0.0f, FMath.PI_OVER_2));

                // Alpha rises from 0 to 224 over the first 0.5 s, holds at 224, and falls over the
                // final 0.5 s; a timer of 2.75 gives (3 - 2.75) / 1 = 0.25, half of 0.5, so 112.
                int alpha;
                if (activeTutorials[i].tutorialTimer < TUTORIAL_APPEAR_TIME) alpha = (int)CLmathUtil.mapRange_clamp (activeTutorials[i].tutorialTimer/TUTORIAL_APPEAR_TIME, 0.0f, TUTORIAL_FAST_DISAPPEAR_TIME, 0, 224);
                else if (activeTutorials[i].tutorialTimer > (TUTORIAL_DURATION - TUTORIAL_DISAPPEAR_TIME)) alpha = (int)CLmathUtil.mapRange_clamp ((TUTORIAL_DURATION-activeTutorials[i].tutorialTimer)/TUTORIAL_DISAPPEAR_TIME, 0.0f, TUTORIAL_FAST_DISAPPEAR_TIME, 0, 224);
                else alpha = (int)CLmathUtil.mapRange_clamp (1.0f, 0.0f, TUTORIAL_FAST_DISAPPEAR_TIME, 0, 224);

                CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
                // The box interpolates from zero size at the start point to the text's size,
                // padded by 20 on each side.
                CLrenderFunctions.drawReverseVignette((int)(CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, targetMiddle[0]-sourceSize[0], targetMiddle2[0]-targetSize[0])-20),
                    (int)(CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, targetMiddle[1]-sourceSize[1], targetMiddle2[1]-targetSize[1])-20),
                    (int)(CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, sourceSize[0]*2, targetSize[0]*2)+20+20),
                    (int)(CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, sourceSize[1]*2, targetSize[1]*2)+20+20),
                    alpha);
                CLrenderFunctions.end2d();

                float replacementEndX;
                float replacementEndY;
                font.renderFormattedText(replacementString, 40*scalar, CLgame2instance.game2OrthoCamera,
                                         CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, targetMiddle[0], targetMiddle2[0]),
                                         CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, targetMiddle[1], targetMiddle2[1]),
                                         0xffffff00 | (uint)alpha, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED, out replacementEndX, out replacementEndY);
            }
        }
    }

    /// <summary>
    /// Shows level time as mm:ss.t in the top right, capped at 99:59.9. 75.34 s gives 753 tenths: 1
    /// minute, 15 seconds, 3 tenths, shown as 01:15.3.
    /// </summary>
    void renderTime()
    {
        float timeX = CLglobals.getScreenWidth_gl()-180;
        float timeY = 0;
        int time10ms = (int)(CLgame2instance.game2levelTime*10);
        if (time10ms > 60000-1) time10ms = 60000-1; // Haxx - limit time to 99:59.9 to avoid overflow
        int timeMins = time10ms / 600;
        int timeSecs = time10ms/10 - timeMins*60;
        int time100ms = time10ms % 10;

        string curTime = string.Format("{0:D2}:{1:D2}.{2:D1}", timeMins, timeSecs, time100ms);
        CLfontManager.font6.renderUnformattedText(curTime, 118, CLgame2instance.game2OrthoCamera, timeX, timeY, 0xffffffff, 500, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);

        // A penalty label follows each damaging hit, fully opaque for 1 s and gone by 1.5 s.
        if (CLgame2instance.game2player.timeSinceDamage < 1.5f)
        {
            int alpha = (int)CLmathUtil.mapRange_clamp(CLgame2instance.game2player.timeSinceDamage, 1.0f, 1.5f, 255, 0);
            if (CLgame2strings.languageIsEnglish())
            {
                CLfontManager.font6.renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_TIME_PENALTY), 52, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()-30, 70, 0xffff0000 | (uint)alpha, 500, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            }
            else
            {
                // Non-English penalty text is size 36 on a 320-pixel-wide screen and 28 otherwise.
                float size = CLglobals.getScreenWidth_pixels() == 320 ? 36 : 28;
                CLfontManager.getFont1(size).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_TIME_PENALTY), size, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()-30, 70, 0xF5003D00 | (uint)alpha, 500, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            }
        }
    }

    /// <summary>
    /// Draws the results page cumulatively: each block appears once game2SubState reaches its step
    /// and fades in over 0.3 s while that step is current. Later steps pass 100 as the scalar,
    /// which the clamped mappings treat as finished.
    /// </summary>
    void renderSuccessScreen()
    {
        CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
        // The vignette darkens from 0 to 192 over the first second with a sine ease.
        CLrenderFunctions.drawVignette((int)(192 * FMath.Sin(CLmathUtil.mapRange_clamp(game2StateAge, 0.0f, 1.0f, 0, FMath.PI_OVER_2))));
        CLrenderFunctions.end2d();

        float gameWidth = CLglobals.getScreenWidth_gl();
        float gameHeight = CLglobals.getScreenHeight_gl();
        float midX = gameWidth / 2;
        // Layout sizes follow screen height 480..800: icon 60..128, stars 100..200, title top
        // 15..30. The clock is 1.5 icon sizes, its other side 340/600 of that.
        float siz = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 60, 128); //@MULTIRES
        float starX = midX-10-siz-100;
        float platinumX = midX-110;
        float starSize = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 100, 200); //@MULTIRES;
        float clockSize = siz*1.5f;
        float clockSizeY = clockSize / 600 * 340; //@MULTIRES (601*142)

        CLgame2appearanceDef texDef;
        ushort texID;
        string str;

        float textY = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 15, 30); //@MULTIRES;
        float starY = 0;
        float clockY = 0;

        bool hadPrevousBest = previousBestTime < 999;

        // Title-size factor: 40 on large screens and for French, Italian and German, 45 for
        // Spanish, otherwise 50.
        float titleSizeFactor = CLglobals.hasLargeScreen() ? 40.0f : 50.0f;

        if (CLgame2strings.getLanguage() == e_language.LANGUAGE_FRENCH
            || CLgame2strings.getLanguage() == e_language.LANGUAGE_ITALIAN
            || CLgame2strings.getLanguage() == e_language.LANGUAGE_GERMAN)
            titleSizeFactor = 40.0f;
        else if (CLgame2strings.getLanguage() == e_language.LANGUAGE_SPANISH)
            titleSizeFactor = 45.0f;

        // improvedScalar is the badge step's age during that step, 100 after it and 0 before;
        // scalarValue eases it with a sine from 0 to 1 over the first second.
        float improvedScalar = (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT ? true : false) ? game2SubStateTotalAge : ((int)game2SubState > (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT ? 100 : 0);
        float improvedAlpha = FMath.PI_OVER_2;
        float scalarValue = CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_clamp(improvedScalar, 0.0f, 1.0f, -improvedAlpha, improvedAlpha)), -1.0f, 1.0f, 0.0f, 1.0f);

        float platinumRemovedIfBestIsOn = midX - (siz);
        float resultXCentreLeft = midX - (250);
        float resultXCentreRight = midX + (250);

        // On screens 640 or narrower with only the time improved, the time columns slide up to 60
        // units left to make room for the badge.
        if (!improvedStars && improvedTime && CLglobals.getScreenWidth_gl() <= 640)
        {
            float amountToMove = CLmathUtil.mapRange_clamp(scalarValue, 0.0f, 1.0f, 0, 60);
            resultXCentreLeft -= amountToMove;
            resultXCentreRight -= amountToMove;
        }

        float bronzePlatinumRequirement = CLgame2instance.game2player.applyRegularTimeScalar(CLgame2instance.game2map.getRegularTargetTimeSeconds());
        float platinumPlatinumRequirement = CLgame2instance.game2player.applyPlatinumTimeScalar(CLgame2instance.game2map.getPlatinumTargetTimeSeconds());
        bool platinumMode = CLgame2instance.game2platinumMode;
        // The target time shown is the platinum one in platinum mode and the regular one
        // otherwise, both after the player's time scalar.
        float platinumTargetTime = platinumMode ? platinumPlatinumRequirement : bronzePlatinumRequirement;
        uint pin = 0xFFFF7F00;
        // Flashing colour: red stays 255 while green (0..255) and blue (0..127) follow a sine with
        // a 1.5 s period; alpha is ORed in when drawn. It marks missed rings and a time over
        // target.
        uint flashColour = (uint)((int)CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_noclamp(game2StateAge, 0.0f, 1.5f, 0.0f, 2.0f*FMath.PI)), -1.0f, 1.0f, 255, 255) << 24
                        | (int)CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_noclamp(game2StateAge, 0.0f, 1.5f, 0.0f, 2.0f*FMath.PI)), -1.0f, 1.0f, 0, 255) << 16
                        | (int)CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_noclamp(game2StateAge, 0.0f, 1.5f, 0.0f, 2.0f*FMath.PI)), -1.0f, 1.0f, 0, 127) << 8);
        CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);

        // Title block; it shifts textY down 50 to 60 units for the stars.
        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_COMPLETE)
        {
            float  scalar = (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_COMPLETE ? true : false) ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);
            CLfont outline = CLgame2strings.languageIsEnglish() ? CLfontManager.font6 : CLfontManager.getFont1(50);
            str = string.Format(CLgame2strings.getString(e_stringNum.STRING_LEVEL_X_XX_COMPLETE), CLgame2instance.game2currentChapter+1, CLgame2instance.game2currentLevel+1);
            float xResult;
            float yResult;
            outline.calcSize(str, 50, out xResult, out yResult, null, null);
            // The title is measured at size 50 and shrunk to fit 540 units, capped at 60: a
            // measured width of 675 gives 50 x 540 / 675 = 40.
            float scaledDown = FMath.Min(SWIPE_SPEED_THRESHOLD_FOR_TIRED_EXPRESSION, 50*(540/xResult));

            if (CLgame2strings.languageIsEnglish()) outline.renderUnformattedText(str, scaledDown, CLgame2instance.game2OrthoCamera, midX, textY, 0xFFFFFF00 | (uint)alpha, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            else outline.renderUnformattedText(str, scaledDown, CLgame2instance.game2OrthoCamera, midX, textY, 0xFFFFFF00 | (uint)alpha, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);

            textY += CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 50, 60); //@MULTIRES
            
        }

        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_STARS)
        {
            float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_STARS ? game2SubStateTotalAge : 100.0f;
            // On narrow screens with improved stars, star spacing shrinks from starSize - 20
            // toward starSize - 40 and the row shifts left by up to 40 as the badge arrives.
            float extraImprovedScalar = improvedStars && CLglobals.getScreenWidth_gl() <= 640 ? scalarValue : 0;

            float newStarSize = starSize - CLmathUtil.mapRange_clamp(extraImprovedScalar, 0, 1, 20, 40);
            float newStarX = midX - newStarSize - CLmathUtil.mapRange_clamp(extraImprovedScalar, 0, 1, 0, 40);

            starY = textY+starSize/2;
            // Star 1 is lit with 1 or more stars, star 2 with 2, star 3 with 3; with 4 all three
            // use the platinum sprite.
            if (numStars_display > 3)
                texDef = resultsPlatinumStarAppearanceDef;
            else if (numStars_display >= 1)
                texDef = resultsStarOnAppearanceDef;
            else
                texDef = resultsStarOffAppearanceDef;
            texID = numStars_display > 3 ? resultsPlatinumStarTexID : numStars_display >= 1 ? resultsStarOnTexID : resultsStarOffTexID;
            // Each star pops in with a sine ease, the first over 0..0.3 s, the second over
            // 0.2..0.5 s and the third over 0.4..0.7 s, in step with the star sounds in
            // tickSuccessPage.
            float buildButton = FMath.Sin(CLmathUtil.mapRange_clamp(scalar, 0.0f, 0.1f+0.2f, 0.0f, FMath.PI_OVER_2));
            CLrenderFunctions.drawTextureRectangle(newStarX-starSize*buildButton/2, starY-starSize*buildButton/2, starSize*buildButton, starSize*buildButton, texID,
                texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2());
            if (numStars_display > 3)
                texDef = resultsPlatinumStarAppearanceDef;
            else if (numStars_display >= 2)
                texDef = resultsStarOnAppearanceDef;
            else
                texDef = resultsStarOffAppearanceDef;
            texID = numStars_display > 3 ? resultsPlatinumStarTexID : numStars_display >= 2 ? resultsStarOnTexID : resultsStarOffTexID;
            buildButton = FMath.Sin(CLmathUtil.mapRange_clamp(scalar, 0.2f, 0.2f+0.3f, 0.0f, FMath.PI_OVER_2));
            newStarX += newStarSize;
            CLrenderFunctions.drawTextureRectangle(newStarX-starSize*buildButton/2, starY-starSize*buildButton/2, starSize*buildButton, starSize*buildButton, texID,
                texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2());
            if (numStars_display > 3)
                texDef = resultsPlatinumStarAppearanceDef;
            else if (numStars_display >= 3)
                texDef = resultsStarOnAppearanceDef;
            else
                texDef = resultsStarOffAppearanceDef;
            texID = numStars_display > 3 ? resultsPlatinumStarTexID : numStars_display >= 3 ? resultsStarOnTexID : resultsStarOffTexID;
            buildButton = FMath.Sin(CLmathUtil.mapRange_clamp(scalar, 0.4f, 0.4f+0.3f, 0.0f, FMath.PI_OVER_2));
            newStarX += newStarSize;
            CLrenderFunctions.drawTextureRectangle(newStarX-starSize*buildButton/2, starY-starSize*buildButton/2, starSize*buildButton, starSize*buildButton, texID,
                texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2());

            textY += starSize;
        }

        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS)
        {
            float scalar = (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS ? true : false) ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);
            texDef = resultsIcon1AppearanceDef;
            // Ring icon, left of centre by one icon size, fading in over 0.3 s.
            CLrenderFunctions.drawColoredTextureRectangle(platinumRemovedIfBestIsOn, textY, siz, siz, resultsIcon1TexID,
                texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2(), 0xFFFFFF00 | (uint)alpha);
        }

        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS_COUNT)
        {
            float scalar = (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_PICKUPS_COUNT ? true : false) ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);

            // Shown as collected/total with collected capped at total; the text flashes when rings
            // were missed.
            str = string.Format("{0}/{1}", FMath.Min(CLgame2instance.game2numCollectibles, CLgame2instance.game2totalCollectibles), CLgame2instance.game2totalCollectibles);
            CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, platinumRemovedIfBestIsOn+siz, textY+siz/2, (CLgame2instance.game2numCollectibles < CLgame2instance.game2totalCollectibles ? flashColour : pin) | (uint)alpha, midX, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

            textY += siz+5;
        }

        // Time lines are placed around this row centre: the target 40 above it (20 without a
        // previous best), the actual time at it (20 below without a best), and the best 40 below.
        float sizeY = FMath.Floor(textY+clockSize/2);

        // The clock and time lines exist only when all rings were collected, as in
        // tickSuccessPage.
        if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles && (int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_CLOCK)
        {
            float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_CLOCK ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);
            texDef = resultsBigClockAppearanceDef;
            CLrenderFunctions.drawColoredTextureRectangle(resultXCentreLeft, textY, clockSizeY, clockSize, resultsBigClockTexID,
                texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2(), 0xFFFFFF00 | (uint)alpha);
        }

        if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles && (int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_TARGET)
        {
            float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_TARGET ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);

            textY = hadPrevousBest ? sizeY-40 : sizeY-20;
            // Target time in hundredths, capped at 99:59.99.
            int time10ms = (int)(platinumTargetTime*100);
            if (time10ms > 600000-1) time10ms = 600000-1; // Haxx - limit time to 99:59.99 to avoid overflow
            int timeMins = time10ms / 6000;
            int timeSecs = time10ms/100 - timeMins*60;
            int time100ms = time10ms % 100;

            uint fc = pin;

            str = string.Format(CLgame2strings.getString(platinumMode ? e_stringNum.STRING_YOUR_TIME_PLATINUM_NEEDED : e_stringNum.STRING_YOUR_TIME_GOLD_NEEDED), timeMins, timeSecs, time100ms);
            CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, resultXCentreLeft+siz, textY, pin | (uint)alpha, gameWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

            str = string.Format(CLgame2strings.getString(e_stringNum.STRING_RESULT_TIME), timeMins, timeSecs, time100ms);
            CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, resultXCentreRight, textY, fc | (uint)alpha, gameWidth, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
        }

        if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles && (int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_ACTUAL)
        {
            float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_ACTUAL ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);

            textY = hadPrevousBest ? sizeY : sizeY+20;
            clockY = textY;
            int time10ms = (int)(CLgame2instance.game2levelTime*100);
            if (time10ms > 600000-1) time10ms = 600000-1; // Haxx - limit time to 99:59.99 to avoid overflow
            int timeMins = time10ms / 6000;
            int timeSecs = time10ms/100 - timeMins*60;
            int time100ms = time10ms % 100;

            str = CLgame2strings.getString(e_stringNum.STRING_YOUR_TIME);
            CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, resultXCentreLeft+siz, clockY, pin | (uint)alpha, gameWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

            // The actual time flashes when it is over the target shown above it.
            uint fc = CLgame2instance.game2levelTime > platinumTargetTime ? flashColour : pin;
            str = string.Format(CLgame2strings.getString(e_stringNum.STRING_RESULT_TIME), timeMins, timeSecs, time100ms);
            CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera,resultXCentreRight, textY, fc | (uint)alpha, gameWidth, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
        }

        if (CLgame2instance.game2numCollectibles >= CLgame2instance.game2totalCollectibles && (int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_BEST)
        {
            if (hadPrevousBest)
            {
                float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_TIME_BEST ? game2SubStateTotalAge : 100;
                int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);

                textY = sizeY+40;
                int time10ms = (int)(previousBestTime*100);
                if (time10ms > 600000-1) time10ms = 600000-1; // Haxx - limit time to 99:59.99 to avoid overflow
                int timeMins = time10ms / 6000;
                int timeSecs = time10ms/100 - timeMins*60;
                int time100ms = time10ms % 100;

                uint fc = pin;

                str = CLgame2strings.getString(e_stringNum.STRING_PREVIOUS_BEST);
                CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, resultXCentreLeft+siz, textY, fc | (uint)alpha, gameWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

                str = string.Format(CLgame2strings.getString(e_stringNum.STRING_RESULT_TIME), timeMins, timeSecs, time100ms);
                CLfontManager.getFont1(titleSizeFactor).renderUnformattedText(str, titleSizeFactor, CLgame2instance.game2OrthoCamera, resultXCentreRight, textY, fc | (uint)alpha, gameWidth, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }

            textY += CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 32, 40); // @MULTIRES
        }

        // The result word follows displayed stars: platinum above 3, then perfect, awesome, good,
        // and keep trying for 0.
        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT)
        {
            textY += CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 20, 40); // @MULTIRES
            float scalar = (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT ? true : false) ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.1f+0.2f, 0, 255);

            str = numStars_display>3 ? CLgame2strings.getString(e_stringNum.STRING_PLATINUM) : numStars_display==3 ? CLgame2strings.getString(e_stringNum.STRING_PERFECT) : numStars_display==2 ? CLgame2strings.getString(e_stringNum.STRING_AWESOME) : numStars_display==1 ? CLgame2strings.getString(e_stringNum.STRING_GOOD) : CLgame2strings.getString(e_stringNum.STRING_KEEP_TRYING);
            float fontScalarInc = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 0.35f, 0.5f); // @MULTIRES
            // During the result step the size follows sin from -pi/2 to pi over 0.3 s, unclamped:
            // it starts one increment below the base, peaks one above at 0.2 s, and settles at the
            // base.
            if (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_RESULT) fontScalarInc = CLmathUtil.mapRange_noclamp(FMath.Sin(CLmathUtil.mapRange_clamp(game2SubStateTotalAge, 0, 0.1f+0.2f, -FMath.PI_OVER_2, FMath.PI)), 0, 1, fontScalarInc, fontScalarInc+(CLgame2strings.languageIsEnglish()?0.4f:0.2f));

            if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText(str, fontScalarInc*237, CLgame2instance.game2OrthoCamera, midX, textY, 0x00ffff00 | (uint)alpha, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            else
            {
                float textSize = fontScalarInc*160;
                CLfontManager.getFont1(160).renderUnformattedText(str, textSize, CLgame2instance.game2OrthoCamera, midX, textY, 0xFFFFFF00 | (uint)alpha, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
            }
        }

        // During its first second the improved badge shrinks from 4x to 1x, spins from -4 pi to 0
        // and fades in over 0.25 s; the time badge also slides in from a quarter screen width to
        // the right.
        if ((int)game2SubState >= (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT)
        {
            float scalar = game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT ? game2SubStateTotalAge : 100;
            int alpha = (int)CLmathUtil.mapRange_clamp(scalar, 0, 0.25f, 0, 255);
            float scalarSize = CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, 4.0f, 1.0f);
            float scalarRotate = CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, -2.0f*FMath.TWO_PI, 0.0f);
            float scalarHeight = CLmathUtil.mapRange_clamp(scalar, 0.0f, 1.0f, gameWidth / 4, 0.0f);
            float newWidth = CLmathUtil.mapRange_clamp(gameHeight, 480, 800, 96, 128); // @MULTIRES 128 and *0.75f

            if (improvedStars)
            {
                texDef = resultsImprovedAppearanceDef;
                CLrenderFunctions.drawRotatedColoredTextureRectangle(midX + starSize * 1.5f, starY - newWidth / 2 * scalarSize, newWidth * scalarSize, newWidth * scalarSize, scalarRotate, resultsImprovedTexID,
                    texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2(), 0xFFFFFF00 | (uint)alpha);

              // The word appears once the badge step is over. Non-English text is drawn four times
              // in black, each offset one unit, and once in colour on top, giving an outline.
              if ((int)game2SubState > (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT)
                {
                // Note: This is the fastest way to compare language (faster than using getLanguage a bunch of times)
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), 50, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2, starY + newWidth/2, 0xFFFFFFFF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                else
                {
                    float newSize = 30;
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2-1, starY + newWidth/2, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2+1, starY + newWidth/2, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2, starY + newWidth/2-1, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2, starY + newWidth/2+1, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, midX + starSize * 1.5f + newWidth/2, starY + newWidth/2, 0xFFFF7FFF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                }
                }
            }
            else if (improvedTime)
            {
                // The time badge sits at the right edge, level with the actual-time row.
                texDef = resultsImprovedAppearanceDef;
                CLrenderFunctions.drawRotatedColoredTextureRectangle(gameWidth - 10 - newWidth/2 - newWidth / 2 * scalarSize + scalarHeight, clockY - newWidth / 2 * scalarSize, newWidth * scalarSize, newWidth * scalarSize, scalarRotate, resultsImprovedTexID,
                    texDef.getS1(), texDef.getT1(), texDef.getS2(), texDef.getT2(), 0xFFFFFF00 | (uint)alpha);

                if ((int)game2SubState > (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_IMPROVED_RESULT)
                {
                if (CLgame2strings.languageIsEnglish()) CLfontManager.font6.renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), 50, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2, clockY+newWidth/2, 0xFFFFFFFF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                else
                {
                    float newSize = 30;
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2-1, clockY+newWidth/2, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2-1, clockY+newWidth/2, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2, clockY+newWidth/2-1, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2, clockY+newWidth/2+1, 0x000000FF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                    CLfontManager.getFont1(newSize).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_BETTER), newSize, CLgame2instance.game2OrthoCamera, gameWidth - 10 - newWidth/2, clockY+newWidth/2, 0xFFFF7FFF, gameWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
                }
                }
            }
        }

        CLrenderFunctions.end2d();
    }

    /// <summary>
    /// Callback of the end dialog's button: frees the dialog, drops the front queue entry by
    /// shifting the rest down one, then re-enters the same dialog sub-state, which shows the next
    /// entry or, with the queue empty, moves to the buttons or normal fail view.
    /// </summary>
    void dismissEndOfLevelDialog()
    {
        CLuiManager.removeElement(endOfLevelDialog);
        endOfLevelDialog.free();
        endOfLevelDialog = null;

        numQueuedDialogs--;
        if (numQueuedDialogs > 0)
        {
            for (int i=0; i<numQueuedDialogs; i++)
            {
                queuedDialogs[i] = queuedDialogs[i+1];
            }
        }

        if (game2SubState == e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG)
            game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG);
        else if (game2SubState == e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG)
            game2SubStateStart(e_game2SubState.GAME2SUBSTATE_FAIL_DIALOG);

    }

    /// <summary>
    /// Fail overlay: the same vignette fade as on success plus the level-failed title a quarter of
    /// the way down.
    /// </summary>
    void renderFailScreen()
    {
        CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
        CLrenderFunctions.drawVignette((int)(192 * FMath.Sin(CLmathUtil.mapRange_clamp(game2StateAge, 0.0f, 1.0f, 0, FMath.PI_OVER_2))));
        CLrenderFunctions.end2d();

        if (CLgame2strings.languageIsEnglish())
        {
            CLfontManager.font6.renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_LEVEL_FAILED), 118, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/4, 0xFFFF00FF, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
        }
        else
        {
            CLfontManager.getFont1(80).renderUnformattedText(CLgame2strings.getString(e_stringNum.STRING_LEVEL_FAILED), 80, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl()/2, CLglobals.getScreenHeight_gl()/4, 0xF5003DFF, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
        }
    }

    /// <summary>
    /// Leaving from the pause menu: the menu is ended, this attempt's play time and rings are added
    /// to the level's totals, streak counters reset, and the save written before the delegate
    /// switches screens.
    /// </summary>
    public void game2ingameMenuLevelSelect()
    {
        ingameMenu.end();
        ingameMenu = null;

        CLgame2instance.game2saveData.incrementPlayTimeForLevel(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel, CLgame2instance.game2levelTime);
        CLgame2instance.game2saveData.incrementNumRingsForLevel(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel, CLgame2instance.game2numCollectibles);
        CLgame2instance.game2player.saveStats();
        CLgame2instance.game2numConsecutiveCleanRunsNuclear = 0;
        CLgame2instance.game2numConsecutiveCleanRunsStandard = 0;
        CLgame2instance.game2numConsecutivePlatinums = 0;
        CLgame2instance.game2saveData.save();
        game2Delegate.game2levelSelect();
    }

    /// <summary>
    /// Retry from the pause menu records the restart, resets streaks and saves, then restarts
    /// without stopping music; the checkpoint is kept, so restart resumes from it when one exists.
    /// </summary>
    public void game2ingameMenuRetry()
    {
        ingameMenu.end();
        ingameMenu = null;

        CLgame2instance.game2saveData.setRestartedLevel(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel, CLgame2instance.game2levelTime, CLgame2instance.game2numCollectibles);
        CLgame2instance.game2player.saveStats();
        CLgame2instance.game2numConsecutiveCleanRunsNuclear = 0;
        CLgame2instance.game2numConsecutiveCleanRunsStandard = 0;
        CLgame2instance.game2numConsecutivePlatinums = 0;
        CLgame2instance.game2saveData.save();
        restart(false);
    }

    /// <summary>
    /// Returns to play by setting the phase directly rather than through gameStateStart, so
    /// game2StateAge keeps its paused value and the countdown and GO timings do not restart.
    /// </summary>
    public void game2ingameMenuContinue()
    {
        ingameMenu.end();
        ingameMenu = null;

        if (!CLuiManager.isElementAdded(pauseButton)) CLuiManager.addElement(pauseButton);
        CLglobals.setPaused(false);

        game2State = e_game2State.GAME2STATE_PLAYING;
    }

    void pauseButtonPressed()
    {
        pause();
    }

    /// <summary>
    /// End-screen level select. When the next level is unlocked the current level advances first,
    /// wrapping from index 23 to level 0 of the next chapter; going past chapter index 2 steps the
    /// chapter back, leaving level 0 of chapter 2. Streaks reset before the delegate switches
    /// screens.
    /// </summary>
    public void levelSelectButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);

        if (CLgame2instance.game2saveData.isNextLevelUnlocked(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel))
        {
            CLgame2instance.game2currentLevel++;
            if (CLgame2instance.game2currentLevel >= 24)
            {
                CLgame2instance.game2currentLevel = 0;
                CLgame2instance.game2currentChapter++;
                if (CLgame2instance.game2currentChapter >= 3)
                {
                    // we're already in the last chapter - so stay there!
                    CLgame2instance.game2currentChapter--;
                }
            }
        }
        
        CLgame2instance.game2numConsecutiveCleanRunsNuclear = 0;
        CLgame2instance.game2numConsecutiveCleanRunsStandard = 0;
        CLgame2instance.game2numConsecutivePlatinums = 0;
        game2Delegate.game2levelSelect();
    }

    public void retryButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);
        // Retrying after success turns platinum mode on if it was just unlocked and drops the
        // checkpoint, so restart rebuilds the whole level.
        if (game2State == e_game2State.GAME2STATE_LEVEL_END_SUCCESS)
        {
            if (justUnlockedPlatinumMode) CLgame2instance.game2platinumMode = true;
            CLgame2instance.game2checkpointItem = null;
        }

        // The end buttons leave the UI before the level restarts.
        CLuiManager.removeElement(levelSelectButton);
        CLuiManager.removeElement(retryButton);
        CLuiManager.removeElement(nextLevelButton);
        CLgame2instance.game2numConsecutiveCleanRunsNuclear = 0;
        CLgame2instance.game2numConsecutiveCleanRunsStandard = 0;
        CLgame2instance.game2numConsecutivePlatinums = 0;
        restart(false);
    }

    public void nextLevelButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);
        game2Delegate.game2nextLevel();
    }

    /// <summary>
    /// Uses one magnet from the save data, only when none is active and at least one is owned. The
    /// count is saved at once and the button removed, so it cannot be used twice in an attempt.
    /// </summary>
    private void ringMagnetButtonPressed()
    {
        if (!CLgame2instance.game2player.isPowerUpActive(CLgame2player.e_powerUpType.POWERUPTYPE_RING_MAGNET))
        {
            if (CLgame2instance.game2saveData.getNumRingMagnets() > 0)
            {
                CLaudioManager.playSound(e_soundNum.SOUND_G2_MAGNET_ATTRACT, 0);
                CLgame2instance.game2player.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_RING_MAGNET);
                CLgame2instance.game2player.ringMagnetTimeRemaining = 99999;
                CLgame2instance.game2saveData.decrementNumRingMagnets();
                CLgame2instance.game2saveData.save();

                CLuiManager.removeElement(ringMagnetButton);
            }
        }
    }

    /// <summary>
    /// Shows a tutorial once per save. An unseen string takes the next slot round-robin, and other
    /// visible banners not yet fading are jumped to 2.5 s so they leave within 0.5 s. The string is
    /// marked seen at once; a seen string is only logged.
    /// </summary>
    public void triggerTutorialWithText(e_stringNum stringNum)
    {
        if (!CLgame2instance.game2saveData.getTutorialSeen(stringNum))
        {
            int i;
            for (i=0; i<MAX_ACTIVE_TUTORIALS; i++)
            {
                if (i != nextTutorialIndex && activeTutorials[i].tutorialVisible)
                {
                    if (activeTutorials[i].tutorialTimer < TUTORIAL_DURATION - TUTORIAL_DISAPPEAR_TIME)
                        activeTutorials[i].tutorialTimer = TUTORIAL_DURATION - TUTORIAL_FAST_DISAPPEAR_TIME;
                }
            }
            activeTutorials[nextTutorialIndex].tutorialVisible = true;
            activeTutorials[nextTutorialIndex].tutorialTimer = 0.0f;
            activeTutorials[nextTutorialIndex].tutorialStringNum = stringNum;

            nextTutorialIndex++;
            if (nextTutorialIndex >= MAX_ACTIVE_TUTORIALS) nextTutorialIndex = 0;

            CLgame2instance.game2saveData.setTutorialSeen(stringNum);
        }
        else Console.WriteLine("Tried to trigger a tutorial but it's already been seen, skipping");
    }

    /// <summary>
    /// Single-touch handler using touchArray[0]: records the start position, resets the swipe
    /// measure and the ignore flag, then lets the UI claim the touch before acting on the phase.
    /// </summary>
    public void handleTouchBegan(float x, float y)
    {
        touchinfo thisTouchinfo = CLmultiTouch.touchArray[0];

        CLmultiTouch.numTouches++;
        thisTouchinfo.startPosX = x;
        thisTouchinfo.startPosY = y;
        thisTouchinfo.thisPosX = x;
        thisTouchinfo.thisPosY = y;
        thisTouchinfo.lastPosX = x;
        thisTouchinfo.lastPosY = y;
        float[] screenPos = {thisTouchinfo.thisPosX, thisTouchinfo.thisPosY};
        float[] worldPos;
        worldPos = new float[2];
        CLgame2instance.game2camera.getWorldPosFromScreenPos(worldPos, screenPos);
        thisTouchinfo.worldDist = 0;
        ignoreThisTouch = false;

        lastTouchBeganTime = CLglobals.getAbsoluteTime();
        lastTouchLength = 0;

        if (CLuiManager.handleTouchBegan(thisTouchinfo.thisPosX, thisTouchinfo.thisPosY))
        {
        }
        else
        {
            switch (game2State)
            {
            case e_game2State.GAME2STATE_PAUSED:
                break;
            case e_game2State.GAME2STATE_321:
                break;
            case e_game2State.GAME2STATE_PLAYING:
                // The look target follows the finger except within 1.5 s of taking damage.
                if (CLgame2instance.game2player.timeSinceDamage >= 1.5f) CLgame2instance.game2player.setTargetLookPos(worldPos[0], worldPos[1]);
                switch (touchState)
                {
                case e_touchState.TOUCHSTATE_NONE:
                    // Steering starts unless the level is ending; averaged movement restarts from
                    // an empty history.
                    if (!CLgame2instance.game2levelEnding)
                    {
                        touchState = e_touchState.TOUCHSTATE_MOVING;
                        if (CLgame2instance.game2player.useAverageMoveDeltas())
                        {
                            CLgame2instance.game2player.resetPreviousMoveDeltas();
                        }
                    }
                    break;
                case e_touchState.TOUCHSTATE_MOVING:
                    Console.Write("unexpected\n");
                    break;
                }
                break;
            case e_game2State.GAME2STATE_PLAYER_DEATH:
                break;
            case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
                if (game2StateAge > 0.1f) // Prevent spurious touchups
                {
                    // A tap before the dialog step skips the rest of the reveal and plays the
                    // sound the reveal would have ended on.
                    if ((int)game2SubState < (int)e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG)
                    {
                        if (improvedStars || improvedTime)
                            CLaudioManager.playSound(e_soundNum.SOUND_G2_BESTTIME, 0);
                        else
                            CLaudioManager.playSound(e_soundNum.SOUND_G2_STATS_GOOD_OR_PERFECT, 0);

                        game2SubStateStart(e_game2SubState.GAME2SUBSTATE_SUCCESS_DIALOG);
                    }
                }
                break;
            case e_game2State.GAME2STATE_LEVEL_END_FAIL:
                if (game2StateAge > 0.25f) // Prevent spurious touchups
                {
                }
                break;
            }
        }
    }

    /// <summary>
    /// Turns the finger's screen movement since the last event into a world delta scaled by control
    /// sensitivity, adds its length to the swipe measure, and during play adds it to the player's
    /// requested movement.
    /// </summary>
    public void handleTouchMoved(float x, float y)
    {
        touchinfo thisTouchinfo = CLmultiTouch.touchArray[0];

        thisTouchinfo.lastPosX = thisTouchinfo.thisPosX;
        thisTouchinfo.lastPosY = thisTouchinfo.thisPosY;
        thisTouchinfo.thisPosX = x;
        thisTouchinfo.thisPosY = y;

        // Positions are tracked even for an ignored touch, so the next delta starts from the right
        // place.
        if (ignoreThisTouch) return;

        if (CLuiManager.handleTouchMoved(thisTouchinfo.thisPosX, thisTouchinfo.thisPosY))
        {
        }
        else
        {
            float[] screenPos = {thisTouchinfo.thisPosX, thisTouchinfo.thisPosY};
            float[] worldPos;
            worldPos = new float[2];
            CLgame2instance.game2camera.getWorldPosFromScreenPos(worldPos, screenPos);

            float[] lastWorldPos;
            lastWorldPos = new float[2];
            // lastWorldPos holds the screen-space delta since the previous event, converted to a
            // world delta next.
            lastWorldPos[0] = screenPos[0] - thisTouchinfo.lastPosX;
            lastWorldPos[1] = screenPos[1] - thisTouchinfo.lastPosY;
            float[] worldDelta;
            worldDelta = new float[2];

            CLgame2instance.game2camera.getWorldDeltaFromScreenDelta(worldDelta, lastWorldPos);
            worldDelta[0] *= CLgame2instance.game2player.getControlSensitivityScalar();
            worldDelta[1] *= CLgame2instance.game2player.getControlSensitivityScalar();

            float length = FMath.Sqrt(worldDelta[0]*worldDelta[0] + worldDelta[1]*worldDelta[1]);
            thisTouchinfo.worldDist += length;
            lastTouchLength += length;

            switch (game2State)
            {
            case e_game2State.GAME2STATE_PAUSED:
                break;
            case e_game2State.GAME2STATE_321:
                break;
            case e_game2State.GAME2STATE_PLAYING:
                if (CLgame2instance.game2player.timeSinceDamage >= 1.5f) CLgame2instance.game2player.setTargetLookPos(worldPos[0], worldPos[1]);
                switch (touchState)
                {
                case e_touchState.TOUCHSTATE_MOVING:
                    // With averaged deltas the player smooths the movement with a 0.07 factor;
                    // otherwise deltas add up until tickGameAndEditor consumes them.
                    if (CLgame2instance.game2player.useAverageMoveDeltas())
                    {
                        CLgame2instance.game2player.wantToMoveCalcAverage(worldDelta[0], worldDelta[1], CLglobals.getDeltaGameTime(), 0.07f);
                    }
                    else
                    {
                        CLgame2instance.game2player.wantToMoveX += worldDelta[0];
                        CLgame2instance.game2player.wantToMoveY += worldDelta[1];
                    }
                    break;
                case e_touchState.TOUCHSTATE_NONE:
                    break;
                }
                break;
            case e_game2State.GAME2STATE_PLAYER_DEATH:
                break;
            case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
                break;
            case e_game2State.GAME2STATE_LEVEL_END_FAIL:
                break;
            }
        }
    }

    /// <summary>
    /// Ends the single tracked touch: the touch count is decremented but never below 0, the UI may
    /// claim the release, and otherwise the swipe statistics and steering state are updated.
    /// </summary>
    public void handleTouchEnded()
    {
        touchinfo thisTouchinfo = CLmultiTouch.touchArray[0];

        if (CLmultiTouch.numTouches > 0) CLmultiTouch.numTouches--;

        if (CLuiManager.handleTouchEnded(thisTouchinfo.thisPosX, thisTouchinfo.thisPosY))
        {
        }
        else
        {
            float[] screenPos = {thisTouchinfo.thisPosX, thisTouchinfo.thisPosY};
            float[] worldPos;
            worldPos = new float[2];
            CLgame2instance.game2camera.getWorldPosFromScreenPos(worldPos, screenPos);

            // Swipe-tutorial check, only past chapter 0's first four levels: 9/10-weighted
            // averages of length and duration. Repeated 50-unit, 0.2 s swipes bring length below
            // 250 after 15 swipes and duration below 0.8 s after 27, so the tutorial appears on
            // the 27th during play.
            if (!CLgame2instance.game2saveData.getTutorialSeen(e_stringNum.STRING_TUTORIAL_05)
                && (CLgame2instance.game2currentChapter > 0 || CLgame2instance.game2currentLevel > 3))
            {
                currentAverageLength = (currentAverageLength * 9 + lastTouchLength) / 10;
                currentAverageDuration = (currentAverageDuration * 9 + (float)(CLglobals.getAbsoluteTime() - lastTouchBeganTime)) / 10;
                if (currentAverageLength < SWIPE_TUTORIAL_AVERAGE_LENGTH_TO_TRIGGER
                    && currentAverageDuration < SWIPE_TUTORIAL_AVERAGE_DURATION_TO_TRIGGER)
                {
                    if (game2State == e_game2State.GAME2STATE_PLAYING)
                    {
                        triggerTutorialWithText(e_stringNum.STRING_TUTORIAL_05);
                    }
                }
            }

            // An ignored touch still feeds the swipe averages above but does nothing else.
            if (ignoreThisTouch) return;

            switch (game2State)
            {
            case e_game2State.GAME2STATE_PAUSED:
                break;
            case e_game2State.GAME2STATE_321:
                break;
            case e_game2State.GAME2STATE_PLAYING:
                if (CLgame2instance.game2player.timeSinceDamage >= 1.5f) CLgame2instance.game2player.setTargetLookPos(worldPos[0], worldPos[1]);
                switch (touchState)
                {
                case e_touchState.TOUCHSTATE_MOVING:
                    // Steering stops. With averaged deltas the pending request and its history are
                    // cleared; without them, deltas already queued are still applied next frame.
                    touchState = e_touchState.TOUCHSTATE_NONE;
                    if (CLgame2instance.game2player.useAverageMoveDeltas())
                    {
                        CLgame2instance.game2player.wantToMoveX = 0;
                        CLgame2instance.game2player.wantToMoveY = 0;
                        CLgame2instance.game2player.resetPreviousMoveDeltas();
                    }
                    break;
                case e_touchState.TOUCHSTATE_NONE:
                    break;
                }
                break;
            case e_game2State.GAME2STATE_PLAYER_DEATH:
                break;
            case e_game2State.GAME2STATE_LEVEL_END_SUCCESS:
                break;
            case e_game2State.GAME2STATE_LEVEL_END_FAIL:
                break;
            }
        }
    }
}
