/*
 * Keeps a player's progress, settings, statistics, achievement, tutorial and leaderboard flags in
 * memory, and moves them to and from a bit-packed file. initialise() creates the achievement and
 * leaderboard entries and then calls load(). load() resets everything, reads the main file or one
 * of two backup temp files, and decodes it with unpack(). Gameplay code updates the fields through
 * the setters and increment methods. save() encodes them with pack() into the shared buffer and
 * swaps the new file into place through the two temp names. pack() and unpack() must read and
 * write the same fields in the same order and bit widths, or every later field shifts.
 */
using System;

public class CLgame2SaveData {
    // Some constants

    private const int START_NUM_RING_MAGNETS = 5;
    /// <summary>
    /// Levels 0 to 3 of chapter 0 form the intro. Their unlocking depends on completing the
    /// previous level rather than on unlockedToGroup; see isLevelUnlocked.
    /// </summary>
    private const int NUM_INTRO_LEVELS = 4;
    /// <summary>
    /// Sizes the tutorialsSeen array and the range of tutorial indexes accepted by setTutorialSeen
    /// and getTutorialSeen. pack also writes it as the stored tutorial count.
    /// </summary>
    private const int NUM_TUTORIALS = 19;    

    public const float MAX_LEVEL_TIME = 999.0f;
    /// <summary>
    /// Capacity of saveDataBuffer. readFile is capped at this many bytes, and save() gives the bit
    /// stream this length to write into.
    /// </summary>
    private const int MAX_FILE_SIZE = 2048;

    // Private member variables

    private bool isInitialised;

    /// <summary>
    /// Set by setNeedsSave and cleared only at the end of a successful save(). Any failed save path
    /// returns early and leaves it true.
    /// </summary>
    private bool needsSave;

    /// <summary>
    /// Star count per [chapter, level], where -1 (the reset value) means never completed. pack
    /// stores each value plus one in 3 bits, so values from -1 to 6 fit. A value above 3 counts as
    /// a platinum.
    /// </summary>
    private short[,] numStars = new short[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    /// <summary>
    /// Best completion time per level. reset sets 2048 for every level, and getChapterTime sums
    /// these values.
    /// </summary>
    private float[,] bestTime = new float[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];

    /// <summary>
    /// Per-level statistics. They are added to by setCompletedLevel, setFailedLevel and
    /// setRestartedLevel, and are overwritten wholesale by unpack.
    /// </summary>
    private float[,] playTime = new float[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    private int[,] numSuccesses = new int[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    private int[,] numFailures = new int[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    private int[,] numRestarts = new int[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    private int[,] numRings = new int[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    /// <summary>
    /// Largest ring count reached on a single run of the level. Both setNumRingsUniqueForLevel and
    /// setCompletedLevel only ever raise it.
    /// </summary>
    private int[,] numRingsUnique = new int[CLgame2constants.NUM_CHAPTERS_G2, CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2];
    
    private bool soundEnabled;
    private bool musicEnabled;
    private bool kidsPackUnlocked;
    private bool easyModeUnlocked;    

    /// <summary>
    /// haveRatedThisVersion treats exactly 2 as rated, and setRatedVersion writes 2.
    /// </summary>
    private int ratedVersion;
    private int noRatingBefore;
    private int ratingCountdown;

    private float totalDistanceMoved;
    private int totalRotations;
    private int totalCollisions;

    private int totalPowerUpUsesSlow;
    private int totalPowerUpUsesFast;
    private int totalPowerUpUsesShrink;
    private int totalPowerUpUsesGrow;
    private int totalPowerUpUsesReverse;
    private int totalPowerUpUsesFreeze;
    private int totalPowerUpUsesRingMagnet;

    private float timeUsingPowerUpSlow;
    private float timeUsingPowerUpFast;
    private float timeUsingPowerUpShrink;
    private float timeUsingPowerUpGrow;
    private float timeUsingPowerUpReverse;
    private float timeUsingPowerUpFreeze;
    private float timeUsingPowerUpRingMagnet;

    /// <summary>
    /// Number of level groups unlocked. A level is open when this is greater than its group number
    /// from levelGetGroupNum. A value of 0 means only the intro levels are open.
    /// </summary>
    private int unlockedToGroup;
    
    private int numRingMagnets;

    private int numSpiderCollisions;

    private e_language savedLanguage;
    
    // Achievements data
    achievementData[] achievements = new achievementData[(int)e_achievementID.NUM_ACHIEVEMENT_IDS];

    // Tutorials data
    bool[] tutorialsSeen = new bool[NUM_TUTORIALS];

    // Leaderboard data
    leaderboardEntry[] leaderboardEntries = new leaderboardEntry[CLgame2constants.NUM_CHAPTERS_G2];

    private int highestChapterCompleted;

    /// <summary>
    /// One buffer shared by load() and save(), so a load and a save must not run at the same time.
    /// It is also shared with saveDataBitStream, which each of them re-initialises over it.
    /// </summary>
    byte[] saveDataBuffer = new byte[MAX_FILE_SIZE];
    CLbitStream saveDataBitStream = new CLbitStream();

    // Public member functions

    public CLgame2SaveData() {
        // Set the things to their default states
        isInitialised = false;
    }

    /// <summary>
    /// Fills the achievement and leaderboard arrays before load(), because reset() and unpack()
    /// write into these entries. The flags and rating fields set here are not touched by reset(),
    /// so they keep these defaults unless unpack() reads stored values.
    /// </summary>
    public bool initialise() {
        for (int i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) {
            achievements[i] = new achievementData();
        }

        for (int i = 0; i < CLgame2constants.NUM_CHAPTERS_G2; ++i) {
            leaderboardEntries[i] = new leaderboardEntry();
        }

        kidsPackUnlocked = false;
        easyModeUnlocked = false;

        ratedVersion = 0;
        noRatingBefore = 0;
        ratingCountdown = 10;

        savedLanguage = e_language.LANGUAGE_NONE;

        // load() can already save, because reset() sets isInitialised to true. Setting it here
        // makes sure the flag is true even though load() always calls reset() first.
        bool loadSuccess = load();
        isInitialised = true;

        return loadSuccess;
    }

    public void destroy() { }

    public bool getNeedsSave() {
        return needsSave;
    }

    public bool hasCompletedLevel(int chapter, int level) {
        // Any value of 0 or more counts as completed, so a level finished with zero stars is
        // complete here. recalcHighestChapterCompleted, by contrast, needs at least one star.
        return (numStars[chapter, level] >= 0);
    }

    public int getNumStars(int chapter, int level) {
        return numStars[chapter, level];
    }

    public float getBestTime(int chapter, int level) {
        return bestTime[chapter, level];
    }

    public bool isSoundEnabled() {
        return soundEnabled;
    }

    public bool isMusicEnabled() {
        return musicEnabled;
    }

    public bool isKidsPackUnlocked() {
        return kidsPackUnlocked;
    }

    public bool isEasyModeUnlocked() {
        return easyModeUnlocked;
    }

    public bool haveRatedThisVersion() {
        return (ratedVersion == 2);
    }

    public int getRatedVersion() {
        return ratedVersion;
    }

    public int getNoRatingBefore() {
        return noRatingBefore;
    }

    public int getRatingCountdown() {
        return ratingCountdown;
    }

    public float getTotalDistanceMoved() {
        return totalDistanceMoved;
    }

    public int getTotalRotations() {
        return totalRotations;
    }

    public int getTotalCollisions() {
        return totalCollisions;
    }

    public float getPlayTimeForLevel(int chapter, int level) {
        return playTime[chapter, level];
    }

    public int getNumSuccessesForLevel(int chapter, int level) {
        return numSuccesses[chapter, level];
    }

    public int getNumFailuresForLevel(int chapter, int level) {
        return numFailures[chapter, level];
    }

    public int getNumRestartsForLevel(int chapter, int level) {
        return numRestarts[chapter, level];
    }

    public int getNumRingsForLevel(int chapter, int level) {
        return numRings[chapter, level];
    }

    public int getNumRingsUniqueForLevel(int chapter, int level) {
        return numRingsUnique[chapter, level];
    }

    public int getNumPowerUpUsesSlow() {
        return totalPowerUpUsesSlow;
    }

    public int getNumPowerUpUsesFast() {
        return totalPowerUpUsesFast;
    }

    public int getNumPowerUpUsesShrink() {
        return totalPowerUpUsesShrink;
    }

    public int getNumPowerUpUsesGrow() {
        return totalPowerUpUsesGrow;
    }

    public int getNumPowerUpUsesReverse() {
        return totalPowerUpUsesReverse;
    }

    public int getNumPowerUpUsesFreeze() {
        return totalPowerUpUsesFreeze;
    }

    public int getNumPowerUpUsesRingMagnet() {
        return totalPowerUpUsesRingMagnet;
    }

    public int getTotalPowerUpsUsed() {
        return totalPowerUpUsesSlow + totalPowerUpUsesFast + totalPowerUpUsesShrink + totalPowerUpUsesGrow + totalPowerUpUsesReverse + totalPowerUpUsesFreeze + totalPowerUpUsesRingMagnet;
    }

    public float getTimeUsingPowerUpSlow() {
        return timeUsingPowerUpSlow;
    }

    public float getTimeUsingPowerUpFast() {
        return timeUsingPowerUpFast;
    }

    public float getTimeUsingPowerUpShrink() {
        return timeUsingPowerUpShrink;
    }

    public float getTimeUsingPowerUpGrow() {
        return timeUsingPowerUpGrow;
    }

    public float getTimeUsingPowerUpReverse() {
        return timeUsingPowerUpReverse;
    }

    public float getTimeUsingPowerUpFreeze() {
        return timeUsingPowerUpFreeze;
    }

    public float getTimeUsingPowerUpRingMagnet() {
        return timeUsingPowerUpRingMagnet;
    }

    public float getTotalTimeUsingPowerUps() {
        return timeUsingPowerUpSlow + timeUsingPowerUpFast + timeUsingPowerUpShrink + timeUsingPowerUpGrow + timeUsingPowerUpReverse + timeUsingPowerUpFreeze + timeUsingPowerUpRingMagnet;
    }

    public int getUnlockedToGroup() {
        return unlockedToGroup;
    }

    public int levelGetGroupNum(int chapter, int level) {
        // Eight levels per group and three groups per chapter. Example: chapter 1, level 10 gives
        // 10/8 + 3*1 = 1 + 3 = 4.
        return (level/8) + 3*chapter;        
    }

    public bool getAchievementEarned(e_achievementID achID) {
        return achievements[(int)achID].earned;
    }

    public bool getAchievementReported(e_achievementID achID) {
        return achievements[(int)achID].reported;
    }

    public bool getAchievementJustEarned(e_achievementID achID) {
        return achievements[(int)achID].justEarned;
    }    

    public int getNumRingMagnets() {
        return numRingMagnets;
    }

    public float getLeaderboardEntryForChapter(int chapter) {
        return leaderboardEntries[chapter].totalTime;

    }

    public e_language getSavedLanguage() {
        return savedLanguage;
    }

    public bool savedLanguageIsSet() {
        // True only for values in the half-open range from LANGUAGE_FIRST_VALUE up to, but not
        // including, LANGUAGE_LAST_VALUE. The LANGUAGE_NONE default set by initialise is expected
        // to fall outside this range.
        return ((int)savedLanguage >= (int)e_language.LANGUAGE_FIRST_VALUE) && ((int)savedLanguage < (int)e_language.LANGUAGE_LAST_VALUE);
    }

    public void setNeedsSave() {
        needsSave = true;
    }

    /// <summary>
    /// A failure or a restart adds its time and rings to the level's totals. Neither touches stars,
    /// best time or unique rings.
    /// </summary>
    public void setFailedLevel(int chapter, int level, float time, int rings) {
        numFailures[chapter, level]++;
        playTime[chapter, level] += time;
        numRings[chapter, level] += rings;
    }

    public void setRestartedLevel(int chapter, int level, float time, int rings) {
        numRestarts[chapter, level]++;
        playTime[chapter, level] += time;
        numRings[chapter, level] += rings;
    }

    public void setSoundEnabled(bool val) {
        soundEnabled = val;
    }

    public void setMusicEnabled(bool val) {
        musicEnabled = val;
    }

    public void setKidsPackUnlocked(bool val) {
        kidsPackUnlocked = val;
    }

    public void setEasyModeUnlocked(bool val) {
        easyModeUnlocked = val;
    }

    public void setRatedVersion() {
        ratedVersion = 2;
    }

    public void setNoRatingBefore(int t) {
        noRatingBefore = t;
    }

    public void setRatingCountdown(int r) {
        ratingCountdown = r;
    }

    public void decrementRatingCountdown() {
        // Stops at zero, so repeated calls never make the countdown negative.
        if (ratingCountdown > 0)
            --ratingCountdown;
    }

    public void incrementPlayTimeForLevel(int chapter, int level, float time) {
        playTime[chapter, level] += time;
    }

    public void incrementNumSuccessesForLevel(int chapter, int level) {
        ++numSuccesses[chapter, level];
    }

    public void incrementNumFailuresForLevel(int chapter, int level) {
        ++numFailures[chapter, level];
    }

    public void incrementNumRestartsForLevel(int chapter, int level) {
        ++numRestarts[chapter, level];
    }

    public void incrementNumRingsForLevel(int chapter, int level, int rings) {
        numRings[chapter, level] += rings;
    }

    public void setNumRingsUniqueForLevel(int chapter, int level, int rings) {
        // Keeps the maximum seen. For example, a stored 12 stays 12 if 9 is passed and becomes 15
        // if 15 is passed.
        if (rings > numRingsUnique[chapter, level])
            numRingsUnique[chapter, level] = rings;
    }

    public void incrementDistanceMoved(float dist) {
        totalDistanceMoved += dist;
    }

    public void incrementTotalRotations() {
        ++totalRotations;
    }

    public void incrementTotalCollisions() {
        ++totalCollisions;
    }

    public void incrementNumPowerUpUsesSlow() {
        ++totalPowerUpUsesSlow;
    }

    public void incrementNumPowerUpUsesFast() {
        ++totalPowerUpUsesFast;
    }

    public void incrementNumPowerUpUsesShrink() {
        ++totalPowerUpUsesShrink;
    }

    public void incrementNumPowerUpUsesGrow() {
        ++totalPowerUpUsesGrow;
    }

    public void incrementNumPowerUpUsesReverse() {
        ++totalPowerUpUsesReverse;
    }
    
    public void incrementNumPowerUpUsesFreeze() {
        ++totalPowerUpUsesFreeze;
    }

    public void incrementNumPowerUpUsesRingMagnet() {
        ++totalPowerUpUsesRingMagnet;
    }

    public void incrementTimeUsingPowerUpSlow(float time) {
        timeUsingPowerUpSlow += time;
    }

    public void incrementTimeUsingPowerUpFast(float time) {
        timeUsingPowerUpFast += time;
    }

    public void incrementTimeUsingPowerUpFreeze(float time) {
        timeUsingPowerUpFreeze += time;
    }

    public void incrementTimeUsingPowerUpShrink(float time) {
        timeUsingPowerUpShrink += time;
    }

    public void incrementTimeUsingPowerUpGrow(float time) {
        timeUsingPowerUpGrow += time;
    }

    public void incrementTimeUsingPowerUpReverse(float time) {
        timeUsingPowerUpReverse += time;
    }

    public void incrementTimeUsingPowerUpRingMagnet(float time) {
        timeUsingPowerUpRingMagnet += time;
    }

    public void setUnlockedToGroup(int group) {
        unlockedToGroup = group;
    }

    public void decrementNumRingMagnets() {
        // There is no lower bound check here, so callers must check getNumRingMagnets before
        // spending one.
        --numRingMagnets;
    }    

    public void setLeaderboardEntryReported(int chapter) {
        leaderboardEntries[chapter].reported = true;
    }

    public void setSavedLanguage(e_language sLang) {
        savedLanguage = sLang;
    }

    public int getHighestChapterCompleted() {
        return highestChapterCompleted;
    }

    // File I/O, reset and save

    public bool load() {
        // First, we reset the save data completely because some variables are set for the first time in load
        // and are not reset by reset(), but by initialise()
        reset();

        // The main file and two temp files share one directory and type. save() uses the same
        // three names, so load() can recover from a save that stopped partway through.
        string saveDataPath = CLfileManager.getPathForFile("TwistPilotSaveData", CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);
        string tempNewSaveDataPath = CLfileManager.getPathForFile("TwistPilotSaveDataNewTemp", CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);
        string tempOldSaveDataPath = CLfileManager.getPathForFile("TwistPilotSaveDataOldTemp", CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);

        if (CLglobals.shouldShowDebugText())
            Console.Write("Save Data Path: " + saveDataPath + "\n");

        bool success = true;

        // readFile's result is treated as a byte count. Any value of 0 or less sends control to
        // the temp-file recovery branch.
        int length = CLfileManager.readFile(saveDataPath, saveDataBuffer, MAX_FILE_SIZE);

        if (length > 0) {
            saveDataBitStream.initialise(saveDataBuffer, length);
            if (CLglobals.shouldShowDebugText())
                Console.Write("Read " + length + " bytes from " + saveDataPath + "\n");

            // A bad main file is replaced with default data straight away. The false return then
            // tells the caller that progress was lost.
            if (!unpack(saveDataBitStream)) {
                // The data loaded is not valid, reset it
                reset();
                save();
                success = false;
            }
        }
        else  {
            if (CLglobals.shouldShowDebugText()) Console.WriteLine("Unable to load original save file, checking for temp files...");

            bool foundValidSaveData = false;

            // The new temp file is tried before the old one. save() writes the new temp only after
            // packing the current data, so it holds the newest complete copy.
            length = CLfileManager.readFile(tempNewSaveDataPath, saveDataBuffer, MAX_FILE_SIZE);
            if (length > 0)  {
                if (CLglobals.shouldShowDebugText()) Console.WriteLine("Save restored from new temp file %s", tempNewSaveDataPath);
                foundValidSaveData = true;
            }

            if (!foundValidSaveData) {
                length = CLfileManager.readFile(tempOldSaveDataPath, saveDataBuffer, MAX_FILE_SIZE);
                if (length > 0)  {
                    if (CLglobals.shouldShowDebugText()) Console.WriteLine("Save restored from old temp file %s", tempNewSaveDataPath);
                    foundValidSaveData = true;
                }
            }

            // Both recovery cases end with save(). This recreates the main file from what was read
            // and removes the temp files on the way.
            if (foundValidSaveData)	{
                // Read in the new data and save it
                saveDataBitStream.initialise(saveDataBuffer, length);
                if (CLglobals.shouldShowDebugText())
                    Console.Write("Read " + length + " bytes from " + saveDataPath + "\n");

                if (!unpack(saveDataBitStream)) {
                    // The data loaded is not valid, reset it
                    reset();
                    success = false;
                }

                save();
            }
            else  {
                // There's no save data, reset the user's save data.
                // Reset and save
                reset();
                save();
            }
        }                
        // The front-end colour getters depend on highestChapterCompleted, so it is refreshed after
        // every load outcome.
        recalcHighestChapterCompleted();
        return success;
    }


    public uint getFrontEndBackgroundColor() {
        // The colour is chosen by the number of fully starred chapters in a row from the start. A
        // value of 0, or anything above 4, uses the default colour.
        switch (highestChapterCompleted) {
            case 1:
                return 0x6503ff00;
            case 2:
                return 0xff799c00;
            case 3:
                return 0xb239ff00;
            case 4:
                return 0x6f21ff00;
            case 0:
            default:
                return 0xffe66600;
        }
    }

    public uint getFrontEndForegroundColor() {
        switch (highestChapterCompleted) {
            case 1:
                return 0x0125ff00;
            case 2:
                return 0xff192000;
            case 3:
                return 0xff197c00;
            case 4:
                return 0x2a00bc00;
            case 0:
            default:
                return 0xff501b00;
        }
    }

    public uint getFrontEndTextColour() {
        switch (highestChapterCompleted) {
            case 1:
                return 0x6609adff;
            case 2:
                return 0x87072dff;
            case 3:
                return 0x7a0a64ff;
            case 4:
                return 0x3e0691ff;
            case 0:
            default:
                return 0x800000ff;
        }
    }

    public uint getFrontEndLevelSelectLabelColour() {
        switch (highestChapterCompleted) {
            case 1:
                return 0xba0b51ff;
            case 2:
                return 0xa10e69ff;
            case 3:
                return 0xf98cffff;
            case 4:
                return 0x81c7deff;
            case 0:
            default:
                return 0xf5003dff;
        }
    }

    /// <summary>
    /// Does nothing before the object has been initialised or reset. Alerts are queued only for
    /// write, rename and delete failures, and each failure returns false with needsSave left set.
    /// </summary>
    public bool save() {
        if(!isInitialised) return false;

        // Refreshed before packing so the colour getters stay in step with the data just saved.
        recalcHighestChapterCompleted();

        string outputName = "TwistPilotSaveData";
        string tempNewName = "TwistPilotSaveDataNewTemp";
        string tempOldName = "TwistPilotSaveDataOldTemp";

        string outputPath = CLfileManager.getPathForFile(outputName, CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);
        string tempNewPath = CLfileManager.getPathForFile(tempNewName, CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);
        string tempOldPath = CLfileManager.getPathForFile(tempOldName, CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA, CLfileManager.e_fileLocation.FILELOCATION_APPDIR);

        if (CLglobals.shouldShowDebugText())
            Console.Write("Save Data Path: " + outputPath + "\n");

        // The stream is given the full buffer capacity. After pack, getByteLen reports how many
        // bytes were actually written.
        saveDataBitStream.initialise(saveDataBuffer, MAX_FILE_SIZE);
        pack(saveDataBitStream);
        int length = saveDataBitStream.getByteLen();

        // The replace sequence is: write the new temp, move the main file to the old temp, rename
        // the new temp to main, then delete the old temp. If it stops at any step, at least one
        // complete file remains, and load() looks for the main file, then the new temp, then the
        // old temp.
        if (CLfileManager.fileExists(outputPath)) {
            // Save the existing file
            if (!CLfileManager.writeFile(tempNewPath, saveDataBuffer, length)) {
                CLalertManager.addStandardAlert(
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_NO_SPACE_ON_DEVICE_TITLE),
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_NO_SPACE_ON_DEVICE_BODY));

                if (CLglobals.shouldShowDebugText())
                    Console.WriteLine("Game failed to save - couldn't write temporary file");

                return false;
            }

            // Clears a leftover old temp from an earlier interrupted save, so that the rename into
            // that name can succeed.
            if (CLfileManager.fileExists(tempOldPath))            
                CLfileManager.deleteFile(tempOldPath);

            if (!CLfileManager.renameFileFrom(outputPath, tempOldPath, CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA))  {
                 CLalertManager.addStandardAlert(
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_TITLE),
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_BODY));

                if (CLglobals.shouldShowDebugText())
                    Console.WriteLine("Game failed to save - unable to rename original file to a new temporary name.");

                return false;
            }

            if (!CLfileManager.renameFileFrom(tempNewPath, outputPath, CLfileManager.e_fileType.FILETYPE_GAME2_SAVE_DATA))  {
               CLalertManager.addStandardAlert(
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_TITLE),
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_BODY));

                if (CLglobals.shouldShowDebugText())
                    Console.WriteLine("Game failed to save - unable to rename temp file to original file name.");

                return false;
            }

            // The main file already holds the new data at this point. Failing to delete the backup
            // still reports failure and leaves needsSave set.
            if (!CLfileManager.deleteFile(tempOldPath)) {
               CLalertManager.addStandardAlert(
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_TITLE),
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_FAILED_GENERIC_BODY));
                
                if (CLglobals.shouldShowDebugText())
                    Console.WriteLine("Game failed to save - unable to delete original save.");
                
                return false;
            }
        }
        else {
            // Just write the file
            if (!CLfileManager.writeFile(outputPath, saveDataBuffer, length)) {
                CLalertManager.addStandardAlert(
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_NO_SPACE_ON_DEVICE_TITLE),
                    CLgame2strings.getString(e_stringNum.STRING_ERROR_NO_SPACE_ON_DEVICE_BODY));

                if (CLglobals.shouldShowDebugText())
                    Console.WriteLine("Game failed to save - couldn't write temporary file");

                return false;
            }
            
            if (CLglobals.shouldShowDebugText())
                Console.WriteLine("No save file found, a new one has been created.");

            // With no main file present, any temp files are stale leftovers. They are removed so a
            // later load() does not fall back to them.
            if (CLfileManager.fileExists(tempOldPath)) {
                CLfileManager.deleteFile(tempOldPath);
            }
            if (CLfileManager.fileExists(tempNewPath)) {
                CLfileManager.deleteFile(tempNewPath);
            }
        }

        Console.WriteLine("Data successfully saved to " + outputPath);

        needsSave = false;
        
        return true;
    }

    /// <summary>
    /// Sets all saved progress and statistics to their defaults, but leaves the unlock flags,
    /// ratedVersion and savedLanguage untouched. It also marks the object initialised, which lets
    /// save() run from inside load().
    /// </summary>
    public void reset() {
        // Set all savedata values to default
        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                numStars[c, l] = -1;
                bestTime[c, l] = 2048.0f;

                playTime[c, l] = 0;
                numSuccesses[c, l] = 0;
                numFailures[c, l] = 0;
                numRestarts[c, l] = 0;
                numRings[c, l] = 0;
                numRingsUnique[c, l] = 0;
            }
        }

        soundEnabled = true;
        musicEnabled = true;

        noRatingBefore = 0;
        ratingCountdown = 10;

        totalDistanceMoved = 0;
        totalRotations = 0;
        totalCollisions = 0;

        totalPowerUpUsesSlow = 0;
        totalPowerUpUsesFast = 0;
        totalPowerUpUsesShrink = 0;
        totalPowerUpUsesGrow = 0;
        totalPowerUpUsesReverse = 0;
        totalPowerUpUsesFreeze = 0;
        totalPowerUpUsesRingMagnet = 0;

        timeUsingPowerUpSlow = 0;
        timeUsingPowerUpFast = 0;
        timeUsingPowerUpShrink = 0;
        timeUsingPowerUpGrow = 0;
        timeUsingPowerUpReverse = 0;
        timeUsingPowerUpFreeze = 0;
        timeUsingPowerUpRingMagnet = 0;

        unlockedToGroup = 0;

        // Reset achievements

        int i;

        for (i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) {
            // Writes go through this local copy, which relies on achievements[i] having been
            // filled in by initialise().
            achievementData thisAch = achievements[i];

            thisAch.earned = false;
            thisAch.reported = false;
            thisAch.justEarned = false;
        }

        for (i = 0; i < NUM_TUTORIALS; ++i) {
            tutorialsSeen[i] = false;
        }

        // A fresh or reset save starts with START_NUM_RING_MAGNETS ring magnets, not zero.
        numRingMagnets = START_NUM_RING_MAGNETS;

        for (i = 0; i < CLgame2constants.NUM_CHAPTERS_G2; ++i) {
            leaderboardEntries[i].reported = false;
            leaderboardEntries[i].logged = false;
            leaderboardEntries[i].totalTime = 23976.0f;
        }


        numSpiderCollisions = 0;

        highestChapterCompleted = 0;

        isInitialised = true;
    }

    /// <summary>
    /// The stars and best time overwrite whatever was stored before, so any keep-the-best check
    /// must happen in the caller. Rings also raise the unique-ring record. unpack calls this too,
    /// and its side effects on counters and unlockedToGroup are overwritten by values read later in
    /// that chunk.
    /// </summary>
    public void setCompletedLevel(int chapter, int level, int stars, float time, float playedForTime, int rings) {
        numStars[chapter, level] = (short)stars;
        bestTime[chapter, level] = time;

        numSuccesses[chapter, level]++;
        playTime[chapter, level] += playedForTime;
        numRings[chapter, level] += rings;

        if (rings > numRingsUnique[chapter, level])
            numRingsUnique[chapter, level] = rings;
        
        // While still in the intro, completing level index 3 (in any chapter) unlocks groups by
        // stars. For example, 10 stars gives 10/12 + 1 = 1.
        if (unlockedToGroup == 0) {
            if (level == NUM_INTRO_LEVELS-1) {
                setUnlockedToGroup(getTotalStarsCollected()/12+1);
            }
        }
        else {
            // (stars + 12) / 12 equals stars/12 + 1, so the group count rises once every 12 stars
            // and never drops. Example: with unlocked 2 and 24 stars, 36/12 = 3 > 2, so it is set
            // to 3.
            if ((getTotalStarsCollected()+12)/12 > getUnlockedToGroup()) {
                setUnlockedToGroup(getTotalStarsCollected()/12+1);
            }
        }
    }

    /// <summary>
    /// True only when every level in the chapter has at least 3 stars. Uncompleted levels at -1
    /// fail this test.
    /// </summary>
    public bool isPlatinumUnlocked(int chapter) {
        for (int i = 0; i < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++i)        
            if (numStars[chapter, i] < 3)
                return false;
        
        return true;
    }

    public int getNumStars(int chapter) {
        int stars = 0;
        for (int i = 0; i < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++i)        {
            int thisStars = numStars[chapter, i];
            // Each level contributes at most 3, and uncompleted levels at -1 or zero-star levels
            // add nothing. Example: levels with 4, -1 and 2 stars give 3 + 0 + 2 = 5.
            stars += (thisStars > 0) ? Math.Min(3, thisStars) : 0;

        }
        return stars;
    }

    public int getNumPlatinums(int chapter) {
        int platinums = 0;

        for (int i = 0; i < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++i)        {
            int thisStars = numStars[chapter, i];

            // Returns 0 as soon as any level is below 3 stars. A partly starred chapter therefore
            // shows no platinums, even if some of its levels exceed 3.
            if (thisStars < 3)
                return 0;

            if (thisStars > 3)
                platinums++;

        }

        return platinums;
    }

    public int getTotalVisiblePlatinums() {
        int platinums = 0;
        // Since getNumPlatinums already returns 0 for chapters that fail isPlatinumUnlocked, this
        // sums the same per-chapter counts as getTotalPlatinums.
        for (int i = 0; i < CLgame2constants.NUM_CHAPTERS_G2; ++i)        
            if (isPlatinumUnlocked(i))
                platinums += getNumPlatinums(i);
        
        return platinums;
    }

    public float getChapterTime(int chapter) {
        // Chapters without 3 stars on every level get a very large time, so they sort after any
        // real chapter time.
        if (!isPlatinumUnlocked(chapter))
            return 100000000.0f; // haha, just something way up there

        float chapterTime = 0.0f;

        for (int i = 0; i < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++i)        
            chapterTime += bestTime[chapter, i];
        
        return chapterTime;
    }

    public bool isLevelUnlocked(int chapter, int level) {
        // The intro path applies only while unlockedToGroup is 0. Level 0 is always open, and
        // levels 1 to 3 need the previous level completed. Example: with unlockedToGroup 1,
        // chapter 0 level 5 is in group 0 and is open, while level 8 is in group 1 and is not.
        if ((unlockedToGroup == 0) && (chapter == 0) && (level <= NUM_INTRO_LEVELS-1)) {
            if (level == 0) return true;
            else if (hasCompletedLevel(0, level-1)) return true;
            else return false;
        }
        else
            return unlockedToGroup > levelGetGroupNum(chapter, level);
    } 

    public bool isNextLevelUnlocked(int chapter, int level)
    {
        // The very last level has no successor, which also keeps the index below from stepping
        // past the last chapter.
        if (chapter == CLgame2constants.NUM_CHAPTERS_G2 - 1 && level == CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2 - 1) {
            return false;
        }

        int nextChapter = chapter;
        int nextLevel = level + 1;
        // Moving past the last level of a chapter wraps to level 0 of the next chapter.
        if (nextLevel >= CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2)
        {
            nextChapter++;
            nextLevel = 0;
        }        
        
        return isLevelUnlocked(nextChapter, nextLevel);

    }
        
    
    // Achievement functions

    public void setAchievementEarned(e_achievementID achID) {
        // An already earned achievement is ignored, so repeat triggers do not set justEarned again
        // or report it again.
        if (!achievements[(int)achID].earned) {
            if (canEarnAchievement(achID)) {
                achievements[(int)achID].earned = true;
                // justEarned stays set until resetAchievementsJustEarned clears it. It is never
                // written to the file, so it does not survive a save and load.
                achievements[(int)achID].justEarned = true;
                tryToReportAchievement(achID);
            }
        }
    }

    public void resetAchievementsJustEarned() {
        for (int i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) 
            achievements[i].justEarned = false;
    }

    public bool canEarnAchievement(e_achievementID achID) {
        bool canEarn = true;

        return canEarn;
    }

    public void tryToReportAchievement(e_achievementID achID) {
    }
    
    public void setAchievementReported(e_achievementID achID) {
        achievements[(int)achID].reported = true;
    }

    public void checkForUnreportedAchievments() {
        for (int i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) {
            // Retries only achievements that are earned but not yet marked as reported.
            if (achievements[i].earned && !achievements[i].reported) {
                tryToReportAchievement((e_achievementID)i);
            }
        }
    }

    // Tutorial functions

    public void setTutorialSeen(e_stringNum tutorialStringNum) {
        // Tutorial string numbers map to array indexes by subtracting 88. For example, a string
        // number of 90 becomes index 2. Values outside 0 to NUM_TUTORIALS-1 are ignored without
        // effect.
        int thisTutorialNum = (int)tutorialStringNum-88;
        if (thisTutorialNum >= 0 && thisTutorialNum < NUM_TUTORIALS)
            tutorialsSeen[thisTutorialNum] = true;
    }

    public bool getTutorialSeen(e_stringNum tutorialStringNum) {
        int thisTutorialNum = (int)tutorialStringNum-88;
        // Out-of-range string numbers read as not seen, instead of indexing past the array.
        if (thisTutorialNum < 0 || thisTutorialNum >= NUM_TUTORIALS)
            return false;
        return tutorialsSeen[thisTutorialNum];
    }

    // Leaderboard functions

    public void setLeaderboardEntryForChapter(float time, int chapter) {
        // Marks the entry as logged but not reported. Reporting is tracked separately through
        // setLeaderboardEntryReported.
        leaderboardEntries[chapter].logged = true;
        leaderboardEntries[chapter].totalTime = time;
    }

    public void checkForUnreportedLeaderboardEntries() {
        for (int i = 0; i < CLgame2constants.NUM_CHAPTERS_G2; ++i) {
            if (leaderboardEntries[i].logged && !leaderboardEntries[i].reported) {
            }
        }
    }

    public void incrementNumSpiderCollisions() {
        ++numSpiderCollisions;        
        // Fires only on exactly the 100th collision. Later collisions pass this test without
        // firing, and setAchievementEarned would ignore them anyway.
        if (numSpiderCollisions == 100)
            setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_NO_SPIDER_SENSE);
    }

    public int getNumCompletedLevelsInChapter(int chapter) {
        int numCompleted = 0;

        for (int i = 0; i < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++i)
            if (hasCompletedLevel(chapter, i)) ++numCompleted;

        return numCompleted;
    }

    public int getTotalStarsCollected() {
        int stars = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            stars += getNumStars(c);
        }

        return stars;
    }

    public int getTotalPlatinums() {
        int platinums = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            platinums += getNumPlatinums(c);                
        }

        return platinums;
    }

    public int getTotalCompletedLevels() {
        int completed = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                if (hasCompletedLevel(c, l)) ++completed;
            }
        }

        return completed;
    }

    public float getTotalPlayTime() {
        float time = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                time += getPlayTimeForLevel(c, l);
            }
        }

        return time;
    }

    public int getTotalSuccesses() {
        int successes = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                successes += getNumSuccessesForLevel(c, l);
            }
        }

        return successes;
    }

    public int getTotalFailures() {
        int failures = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                failures += getNumFailuresForLevel(c, l);
            }
        }

        return failures;
    }

    public int getTotalRestarts() {
        int restarts = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                restarts += getNumRestartsForLevel(c, l);
            }
        }

        return restarts;
    }

    public int getTotalRings() {
        int rings = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                rings += getNumRingsForLevel(c, l);
            }
        }

        return rings;
    }

    public int getTotalRingsUnique() {
        int rings = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                rings += getNumRingsUniqueForLevel(c, l);
            }
        }

        return rings;
    }    

    // Internal member functions
    // Work out how far into the game the player is
    
    public void recalcHighestChapterCompleted() {
        // Counts the chapters, starting from chapter 0, in which every level has at least one
        // star. It stops at the first level with zero or -1 stars, so gaps in earlier chapters cap
        // the result even if later chapters are finished.
        highestChapterCompleted = 0;

        for (int c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            for (int l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                if (getNumStars(c, l) <= 0)
                    return;
            }
            ++highestChapterCompleted;
        }
    }

    private void pack(CLbitStream bitStream) {
        // The format is a header, then the V17 chunk with every field in a fixed order, then a
        // terminator chunk. unpack reads fields in exactly this order and with the same widths.
        bitStream.addHeaderAndFileContentType(CLgame2constants.e_fileContentType.FILECONTENTTYPE_GAME2_SAVE_DATA);

        bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_SAVE_DATA_V17);
        // The chapter and level counts are stored so unpack can read files made with different
        // dimensions. Within 5 and 6 bits, the maximums are 31 chapters and 63 levels.
        bitStream.addUnsignedBits(CLgame2constants.NUM_CHAPTERS_G2, 5);
        bitStream.addUnsignedBits(CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2, 6);

        // numStars is stored as a 3-bit number, with either 0 - no stars, or 3 bits for the number of stars (+1 to adjust for that)
        int c;
        for (c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            int l;
            for (l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                // Stored as stars + 1, so -1 (not completed) is written as 0. unpack only restores
                // a level when the stored value is above 0.
                bitStream.addUnsignedBits((uint)(getNumStars(c, l) + 1), 3);
                bitStream.addFloat8(getBestTime(c, l));
            }
        }

        bitStream.addBool(isSoundEnabled());
        bitStream.addBool(isMusicEnabled());
        bitStream.addBool(isKidsPackUnlocked());
        bitStream.addBool(isEasyModeUnlocked());

        // ratedVersion and ratingCountdown get 15 bits each. noRatingBefore gets a full 32 bits.
        bitStream.addUnsignedBits((uint)ratedVersion, 15);
        bitStream.addUnsignedBits((uint)noRatingBefore, 32);
        bitStream.addUnsignedBits((uint)ratingCountdown, 15);

        for (c = 0; c < CLgame2constants.NUM_CHAPTERS_G2; ++c) {
            int l;
            for (l = 0; l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2; ++l) {
                bitStream.addFloat8(getPlayTimeForLevel(c, l));
                // Success, failure and restart counts are 8 bits each per level, rings 15 bits and
                // unique rings 6 bits. These widths must match the reads in unpack.
                bitStream.addUnsignedBits((uint)getNumSuccessesForLevel(c, l), 8);
                bitStream.addUnsignedBits((uint)getNumFailuresForLevel(c, l), 8);
                bitStream.addUnsignedBits((uint)getNumRestartsForLevel(c, l), 8);
                bitStream.addUnsignedBits((uint)getNumRingsForLevel(c, l), 15);
                bitStream.addUnsignedBits((uint)getNumRingsUniqueForLevel(c, l), 6);                
            }
        }

        bitStream.addFloat8(getTotalDistanceMoved());
        bitStream.addUnsignedBits((uint)getTotalRotations(), 15);
        bitStream.addUnsignedBits((uint)getTotalCollisions(), 15);

        bitStream.addUnsignedBits((uint)getNumPowerUpUsesSlow(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesFast(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesShrink(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesGrow(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesReverse(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesFreeze(), 15);
        bitStream.addUnsignedBits((uint)getNumPowerUpUsesRingMagnet(), 15);

        bitStream.addFloat8(getTimeUsingPowerUpSlow());
        bitStream.addFloat8(getTimeUsingPowerUpFast());
        bitStream.addFloat8(getTimeUsingPowerUpShrink());
        bitStream.addFloat8(getTimeUsingPowerUpGrow());
        bitStream.addFloat8(getTimeUsingPowerUpReverse());
        bitStream.addFloat8(getTimeUsingPowerUpFreeze());
        bitStream.addFloat8(getTimeUsingPowerUpRingMagnet());

        bitStream.addUnsignedBits((uint)getUnlockedToGroup(), 15);

        // Write achievements stuff
        for (int i = 0; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) {
            // Only earned and reported are written for each achievement. justEarned is left out.
            bitStream.addBool(getAchievementEarned((e_achievementID)i));
            bitStream.addBool(getAchievementReported((e_achievementID)i));
        }

        // Tutorials
        bitStream.addUnsignedBits(NUM_TUTORIALS, 6);
        for (int i = 0; i < NUM_TUTORIALS; ++i) {
            bitStream.addBool(tutorialsSeen[i]);
        }

        bitStream.addUnsignedBits((uint)numRingMagnets, 15);
        
        // FIEz leaderboards
        for (int i = 0; i < CLgame2constants.NUM_CHAPTERS_G2; ++i) {
            bitStream.addBool(leaderboardEntries[i].reported);
            bitStream.addBool(leaderboardEntries[i].logged);
            bitStream.addFloat8(leaderboardEntries[i].totalTime);
        }

        bitStream.addUnsignedBits((uint)numSpiderCollisions, 15);

        // Written offset by one, and unpack subtracts one. The round trip gives back the same enum
        // value, with the stored number never going below zero for a value one below zero.
        bitStream.addUnsignedBits((uint)savedLanguage + 1, 15);

        bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR);
    }

    private bool unpack(CLbitStream bitStream) {
        // Returns false without reading further if the header or content type does not match.
        // load() then resets the data.
        if (!bitStream.checkHeaderAndFileContentType(CLgame2constants.e_fileContentType.FILECONTENTTYPE_GAME2_SAVE_DATA)) {
            return false;
        }

        // Reads chunks one after another until a terminator returns true or an unknown chunk
        // returns false. Running off the end of the buffer is left to CLbitStream.
        while (true) {
            CLgame2constants.e_fileChunkType chunka = bitStream.readFileChunkType();

            switch (chunka) {
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_SAVE_DATA_V17: {
                        // Counts come from the file, not from this build. Every stored entry is
                        // read so the stream stays aligned, but only indexes within this build's
                        // arrays are applied.
                        int chapS = (int)bitStream.readUnsignedBits(5);

                        int levS = (int)bitStream.readUnsignedBits(6);

                        for (int c = 0; c < chapS; ++c) {
                            for (int l = 0; l < levS; ++l) {
                                int stars = (int)bitStream.readUnsignedBits(3);

                                float bst = bitStream.readFloat8();

                                // take the loaded data, there might be more levels or chapters than this build supports
                                if (c < CLgame2constants.NUM_CHAPTERS_G2 && l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2 && stars > 0)
                                    setCompletedLevel(c, l, (int)stars - 1, bst, 0.0f, 0);
                            }
                        }

                        setSoundEnabled(bitStream.readBool());
                        setMusicEnabled(bitStream.readBool());
                        setKidsPackUnlocked(bitStream.readBool());
                        setEasyModeUnlocked(bitStream.readBool());

                        ratedVersion = (int)bitStream.readUnsignedBits(15);
                        // Chooses between float and integer decoding by comparing the chunk type.
                        // For the V17 case handled here, the branch taken must consume the same 32
                        // bits that pack writes.
                        if ((int)chunka < (int)CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_SAVE_DATA_V5)
                            noRatingBefore = (int)bitStream.readFloat8();
                        else
                            noRatingBefore = (int)bitStream.readUnsignedBits(32);
                        ratingCountdown = (int)bitStream.readUnsignedBits(15);

                        for (int c = 0; c < chapS; ++c) {
                            for (int l = 0; l < levS; ++l) {
                                float playT = bitStream.readFloat8();
                                int numS = (int)bitStream.readUnsignedBits(8);
                                int numF = (int)bitStream.readUnsignedBits(8);
                                int numR = (int)bitStream.readUnsignedBits(8);
                                int rings = (int)bitStream.readUnsignedBits(15);
                                int ringsUnique = (int)bitStream.readUnsignedBits(6);

                                // This replaces, rather than adds to, the counters that
                                // setCompletedLevel bumped in the first loop.
                                if (l < CLgame2constants.NUM_LEVELS_PER_CHAPTER_G2 && c < CLgame2constants.NUM_CHAPTERS_G2) {
                                    playTime[c, l] = playT;
                                    numSuccesses[c, l] = (int)numS;
                                    numFailures[c, l] = (int)numF;
                                    numRestarts[c, l] = (int)numR;
                                    numRings[c, l] = (int)rings;
                                    numRingsUnique[c, l] = (int)ringsUnique;
                                }
                            }
                        }


                        totalDistanceMoved = bitStream.readFloat8();
                        totalRotations = (int)bitStream.readUnsignedBits(15);
                        totalCollisions = (int)bitStream.readUnsignedBits(15);

                        totalPowerUpUsesSlow = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesFast = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesShrink = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesGrow = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesReverse = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesFreeze = (int)bitStream.readUnsignedBits(15);
                        totalPowerUpUsesRingMagnet = (int)bitStream.readUnsignedBits(15);

                        timeUsingPowerUpSlow = bitStream.readFloat8();
                        timeUsingPowerUpFast = bitStream.readFloat8();
                        timeUsingPowerUpShrink = bitStream.readFloat8();
                        timeUsingPowerUpGrow = bitStream.readFloat8();
                        timeUsingPowerUpReverse = bitStream.readFloat8();
                        timeUsingPowerUpFreeze = bitStream.readFloat8();
                        timeUsingPowerUpRingMagnet = bitStream.readFloat8();

                        unlockedToGroup = (int)bitStream.readUnsignedBits(15);

                        // Read achievements stuff
                        for (int i = 0; i < NUM_TUTORIALS; ++i) {
                            // Each achievement reads its earned and reported bits as a pair, in
                            // index order, matching the single loop in pack.
                            achievements[i].earned = bitStream.readBool();
                            achievements[i].reported = bitStream.readBool();
                        }

                        for (int i = NUM_TUTORIALS; i < (int)e_achievementID.NUM_ACHIEVEMENT_IDS; ++i) {
                            achievements[i].earned = bitStream.readBool();
                            achievements[i].reported = bitStream.readBool();
                        }

                        // Tutorials                    
                        for (int i = 0; i < NUM_TUTORIALS; ++i) {
                            tutorialsSeen[i] = false;
                        }

                        int toGet = (int)bitStream.readUnsignedBits(6);
                        for (int i = 0; i < toGet; ++i) {
                            bool seen = bitStream.readBool();
                            // Stored flags beyond this build's NUM_TUTORIALS are read and dropped,
                            // keeping the stream aligned.
                            if (i < NUM_TUTORIALS)
                                tutorialsSeen[i] = seen;
                        }

                        numRingMagnets = (int)bitStream.readUnsignedBits(15);

                        for (int i = 0; i < chapS; ++i) {
                            bool rep = bitStream.readBool();
                            bool log = bitStream.readBool();
                            float tTime = bitStream.readFloat8();

                            // Leaderboard entries for chapters this build does not have are read
                            // and discarded.
                            if (i < CLgame2constants.NUM_CHAPTERS_G2) {
                                leaderboardEntries[i].reported = rep;
                                leaderboardEntries[i].logged = log;
                                leaderboardEntries[i].totalTime = tTime;
                            }
                        }

                        numSpiderCollisions = (int)bitStream.readUnsignedBits(15);

                        // Undoes the +1 applied in pack, so a stored 0 becomes the enum value one
                        // below zero.
                        savedLanguage = (e_language) ((int)bitStream.readUnsignedBits(15) - 1);
                    } break;
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
                    return true;
                // Any chunk other than V17 or the terminator is unsupported. load() then resets
                // the data.
                default:
                    Console.Write("Didn't expect file chunk type " + chunka + "\n");
                    return false; ;
            }
        }
    }
}
