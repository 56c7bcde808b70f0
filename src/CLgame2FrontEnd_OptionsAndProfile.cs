/*
 * Builds, runs and tears down three front-end pages: options, profile statistics and scrolling
 * credits. Each page has a start method that creates UI elements, registers them with CLuiManager
 * and keeps them in fields, and an end method that removes and frees those elements and nulls the
 * fields, so start and end must run in pairs. Options buttons toggle audio, cycle the language by
 * rebuilding the page, open a reset confirmation dialog, or change page through endPage then
 * startPage. The profile page refills a text poly buffer every tick from save-data totals and
 * draws it shifted by the scroll offset, while the credits advance an offset that wraps.
 */
using System.Linq;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public partial class CLgame2FrontEnd
{
    /// <summary>
    /// Creates every options element and stores it in a field that endOptions later removes and
    /// frees. Sizes follow the screen: mainFontSize runs from 0.6 to 1.0 across heights 480–800, so
    /// buttonWidth goes from 330 to 550 and buttonHeight from 42 to 70.
    /// </summary>
    private void startOptions()
    {
        float screenWidth = CLglobals.getScreenWidth_gl();
        float screenHeight = CLglobals.getScreenHeight_gl();


        float buttonCentreX = screenWidth / 2.0f;


        float mainFontSize = CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 0.6f, 1.0f);
        // Text buttons use an absolute point size, 24 to 34 over the same height range, rather
        // than the scale factor above.
        float smallFontSize = CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 24.0f, 34.0f);
        float buttonWidth = 550.0f * mainFontSize;
        float buttonHeight = 70.0f * mainFontSize;
        float soundButtonSize = 125.0f * mainFontSize;
        float spacing = 12.0f * mainFontSize;

        //
        // title
        //

        optionsTitleLabel = new CLuiFancyText();

        // A mid-top handle at the screen centre keeps the title centred horizontally at y 10
        // whatever the width of its text.
        optionsTitleLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        optionsTitleLabel.setHandlePos(buttonCentreX, 10.0f);

        optionsTitleLabel.setSize(CLglobals.getScreenWidth_gl(), 60.0f);

        // English uses the decorative font6 at 96–144 with a wiggle movement; other languages use
        // font1 with the shared page-title size and colour and no movement.
        if (CLgame2strings.languageIsEnglish() == true)
        {
            optionsTitleLabel.setText(CLfontManager.font6, CLgame2strings.getString(e_stringNum.STRING_FE_OPTIONS), 0xFFFFFFFF, CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 96.0f, 144.0f));

            optionsTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_WIGGLE, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
        }
        else
        {
            optionsTitleLabel.setText(CLfontManager.getFont1(getPageTitleFontSize()), CLgame2strings.getString(e_stringNum.STRING_FE_OPTIONS), getPageTitleFontColour(), getPageTitleFontSize());

            optionsTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_NONE, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
        }

        CLuiManager.addElement(optionsTitleLabel);


        //
        // sound and music buttons
        //
        float soundButtonHandleX = (screenWidth / 2.0f) - 20.0f;
        // Sound is right-handled at centre−20 and music left-handled at centre+20, so the two
        // square buttons sit on either side of the centre with a 40-unit gap and share this top y.
        float soundButtonHandleY = CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 100.0f, 150.0f);

        soundButton = new CLuiButton();
        soundButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        soundButton.setHandlePos(soundButtonHandleX, soundButtonHandleY);
        soundButton.setSize(soundButtonSize, soundButtonSize);

        soundButton.addAction(new uiButtonAction(soundButtonPressed));

        // Must come after soundButton is assigned, because setSoundButtonTextures reads that field
        // and picks images from the current audio state.
        setSoundButtonTextures();

        CLuiManager.addElement(soundButton);


        float musicButtonHandleX = (screenWidth / 2.0f) + 20.0f;

        musicButton = new CLuiButton();
        musicButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        musicButton.setHandlePos(musicButtonHandleX, soundButtonHandleY);
        musicButton.setSize(soundButtonSize, soundButtonSize);

        musicButton.addAction(new uiButtonAction(musicButtonPressed));

        setMusicButtonTextures();

        CLuiManager.addElement(musicButton);


        //
        // buttons
        //

        languageButton = new CLuiTextButton();

        languageButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        // Each text button is placed at the previous one's getBottom plus spacing, so the column
        // depends on creation order; inserting a button means changing the reference in the one
        // below it.
        languageButton.setHandlePos(buttonCentreX, soundButton.getBottom() + spacing);

        languageButton.setSize(buttonWidth, buttonHeight);

        languageButton.setTextColor(0x466D86FF);

        languageButton.setText(CLfontManager.getFont1(smallFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_LANGUAGE_BUTTON), smallFontSize);

        languageButton.addAction(new uiTextButtonAction(languageButtonPressed));

        CLuiManager.addElement(languageButton);

        //
        // buttons
        //

        creditsButton = new CLuiTextButton();

        creditsButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        creditsButton.setHandlePos(buttonCentreX, languageButton.getBottom() + spacing);

        creditsButton.setSize(buttonWidth, buttonHeight);

        creditsButton.setTextColor(0x466D86FF);

        creditsButton.setText(CLfontManager.getFont1(smallFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_CREDITS), smallFontSize);

        creditsButton.addAction(new uiTextButtonAction(creditsButtonPressed));

        CLuiManager.addElement(creditsButton);

        //
        // tos
        //

        tosButton = new CLuiTextButton();

        tosButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        tosButton.setHandlePos(buttonCentreX, creditsButton.getBottom() + spacing);

        tosButton.setSize(buttonWidth, buttonHeight);

        tosButton.setTextColor(0x466D86FF);

        tosButton.setText(CLfontManager.getFont1(smallFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_TOS), smallFontSize);


        tosButton.addAction(new uiTextButtonAction(tosButtonPressed));

        CLuiManager.addElement(tosButton);

        //
        // pp
        //

        ppButton = new CLuiTextButton();

        ppButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        ppButton.setHandlePos(buttonCentreX, tosButton.getBottom() + spacing);

        ppButton.setSize(buttonWidth, buttonHeight);

        ppButton.setTextColor(0x466D86FF);

        ppButton.setText(CLfontManager.getFont1(smallFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_PP), smallFontSize);

        ppButton.addAction(new uiTextButtonAction(ppButtonPressed));

        CLuiManager.addElement(ppButton);

        //
        // reset
        //

        resetButton = new CLuiTextButton();

        resetButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        resetButton.setHandlePos(buttonCentreX, ppButton.getBottom() + spacing);

        resetButton.setSize(buttonWidth, buttonHeight);

        resetButton.setTextColor(0x466D86FF);

        resetButton.setText(CLfontManager.getFont1(smallFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_RESET_GAME), smallFontSize);

        resetButton.addAction(new uiTextButtonAction(resetGameButtonPressed));

        CLuiManager.addElement(resetButton);


        //
        // back button
        //

        optionsBackButton = new CLuiButton();

        optionsBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);

        optionsBackButton.setHandlePos(10.0f, 10.0f);

        // The back button side is screenHeight/6.4 capped at 100: a 544-high screen gives 85, and
        // 640 or more gives 100.
        optionsBackButton.setSize(FMath.Min(100.0f, screenHeight / 6.4f), FMath.Min(100.0f, screenHeight / 6.4f));

        // Texture coordinates are pixel edges divided by the 2048 atlas size, giving values from 0
        // to 1; the up and down images are adjacent 200-pixel cells in the same column.
        optionsBackButton.setUpTexture("g2_misc1", 600.0f / 2048.0f, 1848.0f / 2048.0f, 800.0f / 2048.0f, 2048.0f / 2048.0f);

        optionsBackButton.setDownTexture("g2_misc1", 600.0f / 2048.0f, 1648.0f / 2048.0f, 800.0f / 2048.0f, 1848.0f / 2048.0f);

        optionsBackButton.addAction(new uiButtonAction(optionsBackButtonPressed));


        CLuiManager.addElement(optionsBackButton);

        //
        // remove any reset game dialog
        //

        resetGameDialog = null;

        // Only the references are cleared here. When the page is being rebuilt, endOptions has
        // already removed and freed any open dialog, and these nulls let resetGameButtonPressed's
        // guard accept a new one.
        resetGameBackground = null;
    }

    /// <summary>
    /// Every element is handled the same way: remove it from CLuiManager, then free it, then null
    /// the field so a later startOptions starts clean. The fixed elements are dereferenced without
    /// checks, so this must only follow startOptions.
    /// </summary>
    private void endOptions()
    {
        CLuiManager.removeElement(optionsTitleLabel);
        optionsTitleLabel.free();
        optionsTitleLabel = null;

        CLuiManager.removeElement(soundButton);
        soundButton.free();
        soundButton = null;

        CLuiManager.removeElement(musicButton);
        musicButton.free();
        musicButton = null;

        CLuiManager.removeElement(languageButton);
        languageButton.free();
        languageButton = null;

        CLuiManager.removeElement(resetButton);
        resetButton.free();
        resetButton = null;

        CLuiManager.removeElement(creditsButton);
        creditsButton.free();
        creditsButton = null;

        CLuiManager.removeElement(tosButton);
        tosButton.free();
        tosButton = null;


        CLuiManager.removeElement(ppButton);
        ppButton.free();
        ppButton = null;

        CLuiManager.removeElement(optionsBackButton);
        optionsBackButton.free();
        optionsBackButton = null;

        // The dialog and its backdrop exist only while a reset confirmation is open, so they are
        // checked before teardown.
        if (resetGameDialog != null)
        {
            CLuiManager.removeElement(resetGameDialog);
            resetGameDialog.free();
            resetGameDialog = null;
        }

        if (resetGameBackground != null)
        {
            CLuiManager.removeElement(resetGameBackground);
            resetGameBackground.free();
            resetGameBackground = null;
        }
    }

    private void tickOptions()
    {

    }

    private void renderOptions()
    {

        // The build label is formatted every frame and drawn centred 10 units above the bottom
        // edge.
        string BUILD_STRING = string.Format("Build: {0}", "1.05");

        // A pixels-to-GL scale below 1 reuses the achievement description size; otherwise a fixed
        // 18 is used.
        float fontSize = (CLglobals.getScale_pixelsToGL() < 1.0f) ? achievementDescriptionFontSize : 18.0f;

        // Keeps the upper three bytes of the front-end text colour and replaces the low alpha byte
        // with 0x80, against the 0xFF used for fully opaque text elsewhere.
        CLfontManager.getFont1(fontSize).renderUnformattedText(BUILD_STRING, fontSize, CLgame2instance.game2OrthoCamera, CLglobals.getScreenWidth_gl() / 2.0f, CLglobals.getScreenHeight_gl() - 10.0f, (CLgame2instance.game2saveData.getFrontEndTextColour() & 0xFFFFFF00) | 0x80, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED);
    }

    /// <summary>
    /// Flips sound in both the audio manager and the save data and saves at once, so the setting
    /// persists without waiting for another save.
    /// </summary>
    private void soundButtonPressed()
    {
        if (CLaudioManager.isSoundEnabled() == true)
        {
            CLaudioManager.setSoundEnabled(false);

            CLgame2instance.game2saveData.setSoundEnabled(false);
        }
        else
        {
            CLaudioManager.setSoundEnabled(true);

            CLgame2instance.game2saveData.setSoundEnabled(true);
        }

        CLgame2instance.game2saveData.save();

        // Played after the toggle, so the audio manager already has the new setting when it
        // handles this sound.
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        // Refreshed last because it reads isSoundEnabled to choose the up and down images.
        setSoundButtonTextures();
    }

    /// <summary>
    /// Same toggle as sound, but the order matters: music is stopped while still enabled before it
    /// is disabled, and on the other branch it is enabled before startMusic so the start call sees
    /// music as on.
    /// </summary>
    private void musicButtonPressed()
    {
        if (CLaudioManager.isMusicEnabled() == true)
        {
            CLaudioManager.stopMusic();

            CLaudioManager.setMusicEnabled(false);

            CLgame2instance.game2saveData.setMusicEnabled(false);
        }
        else
        {
            CLaudioManager.setMusicEnabled(true);

            CLgame2instance.game2saveData.setMusicEnabled(true);

            CLaudioManager.startMusic(e_musicTrackNum.MUSIC_GAME2_FRONTEND);
        }

        CLgame2instance.game2saveData.save();

        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        setMusicButtonTextures();
    }

    /// <summary>
    /// Moves to the next language in a fixed cycle, English → US English → French → Italian →
    /// German → Spanish → Chinese → Japanese → Korean → English, and rebuilds the options page so
    /// every string is fetched again in the new language.
    /// </summary>
    private void languageButtonPressed()
    {
        // basic multi-click/double-click protection
        double currentTime = CLglobals.getAbsoluteTime();
        // A press within 0.1 seconds of the previous press finishing is ignored. lastFinishTime is
        // set only at the end, so the window starts after the rebuild and the save are done.
        if ( (currentTime - lastFinishTime) < 0.1f )
            return;
            

        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        // The page is torn down before the language or fonts change, so its elements are freed
        // while their fonts are still loaded; startOptions below recreates them.
        endOptions();

        switch(CLgame2strings.getLanguage())
        {
            case e_language.LANGUAGE_ENGLISH:
                CLgame2strings.setLanguage(e_language.LANGUAGE_US_ENGLISH);
                break;
            case e_language.LANGUAGE_US_ENGLISH:
                CLgame2strings.setLanguage(e_language.LANGUAGE_FRENCH);
                break;
            case e_language.LANGUAGE_FRENCH:
                CLgame2strings.setLanguage(e_language.LANGUAGE_ITALIAN);
                break;
            case e_language.LANGUAGE_ITALIAN:
                CLgame2strings.setLanguage(e_language.LANGUAGE_GERMAN);
                break;
            case e_language.LANGUAGE_GERMAN:
                CLgame2strings.setLanguage(e_language.LANGUAGE_SPANISH);
                break;
            case e_language.LANGUAGE_SPANISH:
                // Steps into, within or out of the CJK languages swap font sets. Fonts for the old
                // language are unloaded before setLanguage and fonts for the new one are loaded
                // after it, with the activity indicator shown around the work. Steps among the
                // earlier languages keep the loaded fonts.
                game2FrontEndDelegate.game2FrontEndShowActivityIndicator();

                // unload fonts
                CLfontManager.unloadFontsForCurrentLanguage();

                // switch to chinese
                CLgame2strings.setLanguage(e_language.LANGUAGE_CHINESE);

                // load fonts
                CLfontManager.loadFontsForCurrentLanguage();

                game2FrontEndDelegate.game2FrontEndHideActivityIndicator();

                break;
            case e_language.LANGUAGE_CHINESE:
                game2FrontEndDelegate.game2FrontEndShowActivityIndicator();

                // unload fonts
                CLfontManager.unloadFontsForCurrentLanguage();

                // switch to japanese
                CLgame2strings.setLanguage(e_language.LANGUAGE_JAPANESE);

                // load fonts
                CLfontManager.loadFontsForCurrentLanguage();

                game2FrontEndDelegate.game2FrontEndHideActivityIndicator();

                break;
            case e_language.LANGUAGE_JAPANESE:
                game2FrontEndDelegate.game2FrontEndShowActivityIndicator();

                // unload fonts
                CLfontManager.unloadFontsForCurrentLanguage();

                // switch to korean
                CLgame2strings.setLanguage(e_language.LANGUAGE_KOREAN);

                // load fonts
                CLfontManager.loadFontsForCurrentLanguage();

                game2FrontEndDelegate.game2FrontEndHideActivityIndicator();

                break;
            case e_language.LANGUAGE_KOREAN:
            // Korean and any unlisted language both return to English, so an unexpected value
            // still leads back into the cycle.
            default:
                game2FrontEndDelegate.game2FrontEndShowActivityIndicator();

                // unload fonts
                CLfontManager.unloadFontsForCurrentLanguage();

                // switch to english
                CLgame2strings.setLanguage(e_language.LANGUAGE_ENGLISH);

                // load fonts
                CLfontManager.loadFontsForCurrentLanguage();

                game2FrontEndDelegate.game2FrontEndHideActivityIndicator();

                break;
        }

        // The saved language is read back from the strings module after the switch, so it records
        // the language that was actually set.
        CLgame2instance.game2saveData.setSavedLanguage(CLgame2strings.getLanguage());

        // The page is rebuilt before saving, and lastFinishTime is stamped only after both.
        startOptions();

        CLgame2instance.game2saveData.save();

        lastFinishTime = CLglobals.getAbsoluteTime();
    }

    private void resetGameButtonPressed()
    {
        // Guards against stacking a second dialog while one is open; a repeated press then does
        // nothing and plays no sound.
        if (resetGameDialog == null)
        {
            CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

            // A backdrop at 0,0 sized to the whole screen, added before the dialog.
            resetGameBackground = new CLuiBackground();

            resetGameBackground.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);

            resetGameBackground.setHandlePos(0.0f, 0.0f);

            resetGameBackground.setSize(CLglobals.getScreenWidth_gl(), CLglobals.getScreenHeight_gl());

            CLuiManager.addElement(resetGameBackground);

            resetGameDialog = new CLuiYesNoDialog();

            // The dialog is added to the manager before its handle, position and text are set.
            CLuiManager.addElement(resetGameDialog);

            resetGameDialog.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);

            resetGameDialog.setHandlePos(CLglobals.getScreenWidth_gl() / 2.0f, CLglobals.getScreenHeight_gl() / 2.0f);

            resetGameDialog.setText(CLgame2strings.getString(e_stringNum.STRING_ARE_YOU_SURE), CLgame2strings.getString(e_stringNum.STRING_RESET_CONFIRM_TEXT_PSM));

            // Cancel calls resetCancel and Reset calls resetConfirm; both remove and free the
            // dialog and the backdrop together.
            resetGameDialog.addNoButton(CLgame2strings.getString(e_stringNum.STRING_CANCEL), new uiTextButtonAction(resetCancel));

            resetGameDialog.addYesButton(CLgame2strings.getString(e_stringNum.STRING_RESET), new uiTextButtonAction(resetConfirm));
        }
    }

    /// <summary>
    /// The audio states are captured first, before the save data is reset, because the block at the
    /// end needs to know which channels were off so it can turn them back on. After this method
    /// sound and music are both enabled in the audio manager.
    /// </summary>
    private void resetConfirm()
    {
        bool soundWasDisabled = CLaudioManager.isSoundEnabled() == false;
        bool musicWasDisabled = CLaudioManager.isMusicEnabled() == false;

        // Torn down as in resetCancel, leaving both fields null so resetGameButtonPressed can open
        // a new dialog later.
        CLuiManager.removeElement(resetGameDialog);

        resetGameDialog.free();

        resetGameDialog = null;


        CLuiManager.removeElement(resetGameBackground);

        resetGameBackground.free();

        resetGameBackground = null;

        CLaudioManager.playSound(e_soundNum.SOUND_G2_HATMAN01, 0.0f);




        // clear all user progress
        CLgame2instance.game2saveData.reset();

        // reset player progress
        CLgame2instance.game2InstanceResetPlayerProgress();



        // save data
        CLgame2instance.game2saveData.save();

        // sound
        if (soundWasDisabled == true)
        {
            // if sound was disabled, then re-enable it
            CLaudioManager.setSoundEnabled(true);

            // update sound buttons
            setSoundButtonTextures();
        }

        // music
        if (musicWasDisabled == true)
        {
            // if music was disabled, then re-enable it and start it
            CLaudioManager.setMusicEnabled(true);

            // Music is enabled before startMusic so the start call sees it as on, as in
            // musicButtonPressed.
            CLaudioManager.startMusic(e_musicTrackNum.MUSIC_GAME2_FRONTEND);

            // update music buttons
            setMusicButtonTextures();
        }
    }

    /// <summary>
    /// Closes the confirmation without changing progress or settings. It expects both the dialog
    /// and the backdrop to exist, since resetGameButtonPressed creates them together.
    /// </summary>
    private void resetCancel()
    {
        CLuiManager.removeElement(resetGameDialog);

        resetGameDialog.free();

        resetGameDialog = null;


        CLuiManager.removeElement(resetGameBackground);

        resetGameBackground.free();

        resetGameBackground = null;
    }

    private void creditsButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        // endPage runs before startPage so the options elements are removed before the credits
        // page creates its own.
        endPage();

        startPage(e_frontEndPage.FRONTENDPAGE_CREDITS);
    }

    private void tosButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        endPage();

        startPage(e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE);
    }

    private void ppButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        endPage();

        startPage(e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY);
    }

    private void optionsBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        endPage();

        startPage(e_frontEndPage.FRONTENDPAGE_MAIN);
    }

    private void progressButtonPressed()
    {


    }

    private void progress23ButtonPressed()
    {


    }

    private void platinum23ButtonPressed()
    {


    }

    private void unlockButtonPressed()
    {


    }

    /// <summary>
    /// Picks the up and down images from the atlas according to the current music state. Each cell
    /// is 200 pixels square; for example, the enabled up image spans x 1200–1400 and y 1848–2048 of
    /// 2048. musicButton must already exist.
    /// </summary>
    private void setMusicButtonTextures()
    {
        string imageFile = "g2_misc1";

        float textureWidth = 2048.0f;
        float textureHeight = 2048.0f;

        if (CLaudioManager.isMusicEnabled() == true)
        {
            musicButton.setUpTexture(imageFile, 1200.0f / textureWidth, 1848.0f / textureHeight, 1400.0f / textureWidth, 2048.0f / textureHeight);                 
            
            musicButton.setDownTexture(imageFile, 400.0f / textureWidth, 1248.0f / textureHeight, 600.0f / textureWidth, 1448.0f / textureHeight);
        }
        else
        {
            musicButton.setUpTexture(imageFile, 400.0f / textureWidth, 1448.0f / textureHeight, 600.0f / textureWidth, 1648.0f / textureHeight);             

            musicButton.setDownTexture(imageFile, 1200.0f / textureWidth, 1648.0f / textureHeight, 1400.0f / textureWidth, 1848.0f / textureHeight);
        }
    }

    /// <summary>
    /// Mirrors setMusicButtonTextures, with each sound cell 200 pixels to the right of the matching
    /// music cell; soundButton must already exist.
    /// </summary>
    private void setSoundButtonTextures()
    {
        string imageFile = "g2_misc1";

        float textureWidth = 2048.0f;
        float textureHeight = 2048.0f;

        if (CLaudioManager.isSoundEnabled() == true)
        {

            soundButton.setUpTexture(imageFile, 1400.0f / textureWidth, 1848.0f / textureHeight, 1600.0f / textureWidth, 2048.0f / textureHeight);                 
            
            soundButton.setDownTexture(imageFile, 600.0f / textureWidth, 1248.0f / textureHeight, 800.0f / textureWidth, 1448.0f / textureHeight);
        }
        else
        {
            soundButton.setUpTexture(imageFile, 600.0f / textureWidth, 1448.0f / textureHeight, 800.0f / textureWidth, 1648.0f / textureHeight);                

            soundButton.setDownTexture(imageFile, 1400.0f / textureWidth, 1648.0f / textureHeight, 1600.0f / textureWidth, 1848.0f / textureHeight);

        }
    }

    /// <summary>
    /// Splits a duration in seconds into whole hours, minutes and seconds and drops the fraction.
    /// For 3725.9: 3725 gives 1 hour, then (3725−3600)/60 = 2 minutes, then 5 seconds, which the
    /// localised format string lays out.
    /// </summary>
    private void getTimeAsStringFormatHMS(out string str, float time)
    {
        int timeAsInt = (int)time;

        int hours = timeAsInt / (60 * 60);
        int minutes = (timeAsInt - (hours * 60 * 60)) / 60;
        int seconds = (timeAsInt - (hours * 60 * 60) - (minutes * 60));

        str = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_POWERUP_TIME_VALUE), hours, minutes, seconds);


    }

    /// <summary>
    /// Builds the profile page: title, scroll state, a poly buffer for the stat text, and a back
    /// button. The buffer is bound to profileFont's texture, so every string added to it later must
    /// use that font.
    /// </summary>
    private void startProfile()
    {
        float screenWidth = CLglobals.getScreenWidth_gl();
        float screenHeight = CLglobals.getScreenHeight_gl();
        float screenCentreX = screenWidth / 2.0f;

        string imageFile = "g2_misc1";
        float textureWidth = 2048.0f;
        float textureHeight = 2048.0f;


        //
        // title
        //

        profileTitleLabel = new CLuiFancyText();

        profileTitleLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);

        profileTitleLabel.setHandlePos(screenCentreX, 10.0f);

        // The title height scales from 60 to 120 across screen heights 480–800.
        profileTitleLabel.setSize(screenWidth, CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 60.0f, 120.0f));

        if (CLgame2strings.languageIsEnglish() == true)
        {
            profileTitleLabel.setText(CLfontManager.font6, CLgame2strings.getString(e_stringNum.STRING_FE_PROFILE), 0xFFFFFFFF, CLmathUtil.mapRange_clamp(screenHeight, 480.0f, 800.0f, 96.0f, 144.0f));

            profileTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_WIGGLE, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
        }
        else
        {
            profileTitleLabel.setText(CLfontManager.getFont1(getPageTitleFontSize()), CLgame2strings.getString(e_stringNum.STRING_FE_PROFILE), getPageTitleFontColour(), getPageTitleFontSize());

            profileTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_NONE, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
        }

        CLuiManager.addElement(profileTitleLabel);

        //
        // scroll view
        //

        startScrollView();

        // A fixed 40-point font1 supplies the texture for the buffer, while the rows are drawn at
        // 34.
        profileFont = CLfontManager.getFont1(40.0f);

        profilePolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(4000, 4000, profileFont.getTexID());
        
        // The offsets and the moving flag are reset after startScrollView, so the page always
        // opens with no scroll applied.
        scrollViewOffsetY = 0.0f;

        scrollViewTargetOffsetY = 0.0f;
        
        moving = false;
        
        // Spacing must be set before scrollViewHeight, which uses it.
        profileStatSpacing = 50.0f;

        // The scroll range is the height of the stat list plus one extra row, minus the screen
        // height, plus 1.5 times the title's bottom. With 24 stats, a 544 screen and a title
        // bottom of 80: 1200 + 50 − 544 + 120 = 826.
        scrollViewHeight = (profileStatLabels.Length * profileStatSpacing) + profileStatSpacing - screenHeight + (profileTitleLabel.getBottom() * 1.5f);

        //
        // back button
        //

        profileBackButton = new CLuiButton();

        profileBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);

        profileBackButton.setHandlePos(10.0f, 10.0f);

        profileBackButton.setSize(FMath.Min(100.0f, screenHeight / 6.4f), FMath.Min(100.0f, screenHeight / 6.4f));

        profileBackButton.setUpTexture(imageFile, 600.0f / textureWidth, 1848.0f / textureHeight, 800.0f / textureWidth, 2048.0f / textureHeight);

        profileBackButton.setDownTexture(imageFile, 600.0f / textureWidth, 1648.0f / textureHeight, 800.0f / textureWidth, 1848.0f / textureHeight);

        profileBackButton.addAction(new uiButtonAction(profileBackButtonPressed));


        CLuiManager.addElement(profileBackButton);
    }

    /// <summary>
    /// Removes and frees the title and back button; the poly buffer is released only by dropping
    /// its reference.
    /// </summary>
    private void endProfile()
    {
        CLuiManager.removeElement(profileTitleLabel);
        profileTitleLabel.free();
        profileTitleLabel = null;

        CLuiManager.removeElement(profileBackButton);
        profileBackButton.free();
        profileBackButton = null;

        profilePolyBuffer = null;
    }

    /// <summary>
    /// Runs scrolling first, then empties and refills the poly buffer with one label and one value
    /// per stat in profileStatLabels order, and finally prepares it for renderProfile. Rows are
    /// laid out at unscrolled positions because renderProfile applies scrollViewOffsetY as a
    /// translation, while the fade here uses the scrolled position so it matches what is on screen.
    /// </summary>
    private void tickProfile()
    {
        tickScrollView();
        
        profilePolyBuffer.reset();

        int numStats = profileStatLabels.Length;


        float headerSpacing = 20.0f;

        float firstStatYPos = profileTitleLabel.getBottom() + headerSpacing;
        float yPos;

        float screenWidth = CLglobals.getScreenWidth_gl();

        // Labels are left-aligned at centre−300 and values right-aligned at centre+300, so each
        // row spans 600 units.
        float xLeft = screenWidth / 2.0f - 300.0f;
        float xRight = screenWidth / 2.0f + 300.0f;

        e_stringNum statLabel;
        string statValueString = "";

        uint alpha = 0xFF;

        // The level total used in the denominators below; stars allow three per level, 216 in all.
        int totalLevelsInt = 72;


        // scroll view top and bottom
        float svtop = profileTitleLabel.getBottom();
        // The visible band runs from the title's bottom to 20 units above the bottom edge of the
        // screen.
        float svbottom = CLglobals.getScreenHeight_gl() - 20.0f;

        // The low byte is cleared so each row's fade alpha can be OR-ed in.
        uint baseTextColour = (CLgame2instance.game2saveData.getFrontEndTextColour() & 0xFFFFFF00);

        for (int i = 0; i < numStats; ++i)
        {
            yPos = firstStatYPos + (i * profileStatSpacing);

            // Each side gets half the screen width minus 60 as its wrap width, for example 420 on
            // a 960-wide screen.
            float maxLineWidth = screenWidth * 0.50f - 60.0f;

            //
            // fade top and bottom
            //
            float ytexthandle = yPos + scrollViewOffsetY;


            if (ytexthandle < svtop || ytexthandle > svbottom)
            {
                alpha = 0; // text off top or bottom
            }
            // This chain sets the final alpha for every row. Within 20 units of the top or bottom
            // edge it ramps between 0 and 0xFF, and clamping drives rows beyond an edge to 0. With
            // svtop at 100, a row at 110 gets (uint)127.5 = 127; rows away from both edges get
            // 0xFF.
            if (ytexthandle < svtop + 20)
            {
                alpha = (uint)CLmathUtil.mapRange_clamp(ytexthandle, svtop, svtop + 20, 0x00, 0xFF);
            }
            else if (ytexthandle > svbottom - 20)
            {
                alpha = (uint)CLmathUtil.mapRange_clamp(ytexthandle, svbottom - 20, svbottom, 0xFF, 0x00);
            }
            else
            {
                alpha = 0xFF;
            }


            // Each listed label takes its value from save data; the level, star and platinum rows
            // show a count against the 72-level or 216-star total.
            statLabel = profileStatLabels[i];

            switch (statLabel)
            {
                case e_stringNum.STRING_PROFILE_TOTAL_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTotalPlayTime());
                    break;
                case e_stringNum.STRING_PROFILE_LEVELS_COMPLETED_LABEL:
                    int totalLevelsCompletedInt = CLgame2instance.game2saveData.getTotalCompletedLevels();
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_LEVELS_COMPLETED_VALUE), totalLevelsCompletedInt, totalLevelsInt);
                    break;
                case e_stringNum.STRING_PROFILE_STARS_COLLECTED_LABEL:
                    int totalStarsCollectedInt = CLgame2instance.game2saveData.getTotalStarsCollected();
                    int totalStarsInt = totalLevelsInt * 3;
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_STARS_COLLECTED_VALUE), totalStarsCollectedInt, totalStarsInt);

                    break;
                case e_stringNum.STRING_PROFILE_PLATINUMS_LABEL:
                    int totalPlatinumsInt = CLgame2instance.game2saveData.getTotalPlatinums();
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_PLATINUMS_VALUE), totalPlatinumsInt, totalLevelsInt);
                    break;
                case e_stringNum.STRING_PROFILE_RESTARTS_LABEL:
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_RESTARTS_VALUE), CLgame2instance.game2saveData.getTotalRestarts());
                    break;
                case e_stringNum.STRING_PROFILE_FAILURES_LABEL:
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_FAILURES_VALUE), CLgame2instance.game2saveData.getTotalFailures());
                    break;
                case e_stringNum.STRING_PROFILE_RINGS_LIFETIME_LABEL:
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_RINGS_LIFETIME_VALUE), CLgame2instance.game2saveData.getTotalRings());
                    break;
                // The cast applies before the division, so this is integer division that
                // truncates: 12999 becomes 12.
                case e_stringNum.STRING_PROFILE_DISTANCE_LABEL:
                    // total distance is in mm - convert to m
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_DISTANCE_VALUE), (int)CLgame2instance.game2saveData.getTotalDistanceMoved() / 1000);
                    break;
                case e_stringNum.STRING_PROFILE_ROTATIONS_LABEL:
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_ROTATIONS_VALUE), CLgame2instance.game2saveData.getTotalRotations());
                    break;
                case e_stringNum.STRING_PROFILE_COLLISIONS_LABEL:
                    statValueString = string.Format(CLgame2strings.getString(e_stringNum.STRING_PROFILE_COLLISIONS_VALUE), CLgame2instance.game2saveData.getTotalCollisions());
                    break;
                case e_stringNum.STRING_PROFILE_GROW_USES_LABEL:
                    // Power-up use counts are formatted as plain integers with the D specifier,
                    // and their times go through getTimeAsStringFormatHMS.
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesGrow());
                    break;
                case e_stringNum.STRING_PROFILE_GROW_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpGrow());
                    break;
                case e_stringNum.STRING_PROFILE_SHRINK_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesShrink());
                    break;
                case e_stringNum.STRING_PROFILE_SHRINK_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpShrink());
                    break;
                case e_stringNum.STRING_PROFILE_SLOW_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesSlow());
                    break;
                case e_stringNum.STRING_PROFILE_SLOW_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpSlow());
                    break;
                case e_stringNum.STRING_PROFILE_FAST_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesFast());
                    break;
                case e_stringNum.STRING_PROFILE_FAST_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpFast());
                    break;
                case e_stringNum.STRING_PROFILE_FREEZE_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesFreeze());
                    break;
                case e_stringNum.STRING_PROFILE_FREEZE_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpFreeze());
                    break;
                case e_stringNum.STRING_PROFILE_REVERSE_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesReverse());
                    break;
                case e_stringNum.STRING_PROFILE_REVERSE_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpReverse());
                    break;
                case e_stringNum.STRING_PROFILE_RING_MAGNET_USES_LABEL:
                    statValueString = string.Format("{0:D}", CLgame2instance.game2saveData.getNumPowerUpUsesRingMagnet());
                    break;
                case e_stringNum.STRING_PROFILE_RING_MAGNET_TIME_LABEL:
                    getTimeAsStringFormatHMS(out statValueString, CLgame2instance.game2saveData.getTimeUsingPowerUpRingMagnet());
                    break;


            }

            // Label and value share the row's y and faded colour, drawn as 34-point text,
            // top-justified.
            profileFont.addUnformattedTextToPolyBuffer(profilePolyBuffer, CLgame2strings.getString(statLabel), 34.0f, xLeft, yPos, baseTextColour | alpha, maxLineWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);

            profileFont.addUnformattedTextToPolyBuffer(profilePolyBuffer, statValueString, 34.0f, xRight, yPos, baseTextColour | alpha, maxLineWidth, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
        }

        // Called once after all rows are added, so renderProfile draws the whole list from one
        // buffer.
        profilePolyBuffer.prepareForRender();
    }

    /// <summary>
    /// Draws the buffer with the orthographic camera matrix followed by a y translation of
    /// scrollViewOffsetY, which moves every row together without rebuilding the text.
    /// </summary>
    private void renderProfile()
    {
        Matrix4 mat = Matrix4.Zero + CLgame2instance.game2OrthoCamera.getMatrix();

        mat = mat * Matrix4.Translation(0.0f, scrollViewOffsetY, 0.0f);
        profilePolyBuffer.render(mat);
    }

    /// <summary>
    /// Back leads to the achievements page rather than the main page.
    /// </summary>
    private void profileBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);

        endPage();

        startPage(e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS);
    }

    /// <summary>
    /// Creates the credits back button and text buffer and sets the starting scroll offset; the
    /// buffer uses creditsFont's texture.
    /// </summary>
    private void startCredits()
    {
        float screenHeight = CLglobals.getScreenHeight_gl();


        float backButtonSize = FMath.Min(100.0f, screenHeight / 6.4f);


        //
        // back button
        //

        creditsBackButton = new CLuiButton();

        creditsBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);

        creditsBackButton.setHandlePos(10.0f, 10.0f);

        creditsBackButton.setSize(backButtonSize, backButtonSize);

        creditsBackButton.setUpTexture("g2_misc1", 600.0f / 2048.0f, 1848.0f / 2048.0f, 800.0f / 2048.0f, 2048.0f / 2048.0f);

        creditsBackButton.setDownTexture("g2_misc1", 600.0f / 2048.0f, 1648.0f / 2048.0f, 800.0f / 2048.0f, 1848.0f / 2048.0f);

        creditsBackButton.addAction(new uiButtonAction(creditsBackButtonPressed));

        CLuiManager.addElement(creditsBackButton);

        //
        // etc
        //

        creditsFont = CLfontManager.getFont1(34.0f);

        creditsPolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(1500, 1500, creditsFont.getTexID());
        
        // The starting offset is 1024 minus the screen height, for example 480 on a 544-high
        // screen.
        creditsOffsetY = 1024.0f - CLglobals.getScreenHeight_gl();
    }

    /// <summary>
    /// Drops the text buffer and removes, frees and nulls the back button; call it only after
    /// startCredits.
    /// </summary>
    private void endCredits()
    {
        creditsPolyBuffer = null;

        CLuiManager.removeElement(creditsBackButton);
        creditsBackButton.free();
        creditsBackButton = null;
    }

    /// <summary>
    /// Empties the buffer each tick and advances the credits 2 units per tick. Once the offset
    /// passes creditsTotalHeight it returns to its starting value, so the roll repeats. Starting at
    /// 480 with a total height of 2000, it wraps after 761 ticks.
    /// </summary>
    private void tickCredits()
    {
        creditsPolyBuffer.reset();

        creditsOffsetY += 2.0f;

        if (creditsOffsetY > creditsTotalHeight)
            creditsOffsetY = 1024.0f - CLglobals.getScreenHeight_gl();
    }
}
