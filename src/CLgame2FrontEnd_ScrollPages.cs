public partial class CLgame2FrontEnd
{
    /// <summary>
    /// Draws only the credit lines whose scrolled position lies between -50 and the screen height.
    /// The scroll comes from subtracting creditsOffsetY from each line's y, so the buffer renders
    /// with the plain ortho camera matrix and no extra translation.
    /// </summary>
    private void renderCredits()
    {
        float screenWidth = CLglobals.getScreenWidth_gl();
        float screenHeight = CLglobals.getScreenHeight_gl();
        float screenMidX = screenWidth / 2f;
        for (int i = this.creditsLines.Length, j = 0; j < i; j++)
        {
            CLgame2FrontEnd.creditsLine credit = this.creditsLines[j];
            float lineY = credit.y - this.creditsOffsetY;
            if (lineY > -50f && lineY < screenHeight)
            {
                float lineX;
                // Left and right lines are anchored 360 units either side of the screen centre,
                // which makes a 720-unit column. The justification is passed on to the font as
                // well, so right-justified text ends at its anchor rather than starting there.
                switch (credit.horizontalJustification)
                {
                case e_horizontalJustification.CENTREJUSTIFIED:
                    lineX = screenMidX;
                    break;
                case e_horizontalJustification.RIGHTJUSTIFIED:
                    lineX = screenMidX + 360f;
                    break;
                default:
                    lineX = screenMidX - 360f;
                    break;
                }
                float formattedWidth;
                float formattedHeight;
                this.creditsFont.addFormattedTextToPolyBuffer(this.creditsPolyBuffer, CLgame2strings.getString(credit.stringNum), credit.textSize, lineX, lineY, CLgame2instance.game2saveData.getFrontEndTextColour(), screenWidth, credit.horizontalJustification, e_verticalJustification.TOPJUSTIFIED, out formattedWidth, out formattedHeight);
            }
        }
        // The buffer is finalised only after every visible line has been added, and is then drawn
        // in one call.
        this.creditsPolyBuffer.prepareForRender();
        this.creditsPolyBuffer.render(CLgame2instance.game2OrthoCamera.getMatrix());
    }

    private void creditsBackButtonPressed()
    {
        // The select sound plays first. endPage then tears down the credits page before startPage
        // builds the options page, so the two pages never exist at the same time.
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

    /// <summary>
    /// Builds the terms-of-service page: a back button in the top-left corner, then every paragraph
    /// laid out once into a fixed set of poly buffers. The page scrolls by translating those
    /// buffers when they render, not by rebuilding them.
    /// </summary>
    private void startTermsOfService()
    {
        float screenHeight_gl = CLglobals.getScreenHeight_gl();
        string texName_UI = "g2_misc1";
        this.tosBackButton = new CLuiButton();
        this.tosBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        this.tosBackButton.setHandlePos(10f, 10f);
        // The button is square, with a side of one 6.4th of the screen height capped at 100. For a
        // screen height of 544 that is 85 units.
        this.tosBackButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.tosBackButton.setUpTexture(texName_UI, 0.29296875f, 0.90234375f, 0.390625f, 1f);
        this.tosBackButton.setDownTexture(texName_UI, 0.29296875f, 0.8046875f, 0.390625f, 0.90234375f);
        this.tosBackButton.addAction(new uiButtonAction(this.tosBackButtonPressed));
        CLuiManager.addElement(this.tosBackButton);
        this.startScrollView();
        // All buffers are created with the texture of the font for the largest paragraph size, so
        // the largest size is found before any buffer is allocated.
        float maxFontSize = 0f;
        for (int i = 0; i < this.tosParagraphs.Length; i++)
        {
            if (this.tosParagraphs[i].fontSize > maxFontSize)
            {
                maxFontSize = this.tosParagraphs[i].fontSize;
            }
        }
        this.tosPolyBuffers = new CLpolyBuffer_pos3fst2fcol4ub[tosMaxPolyBuffers];
        for (int j = 0; j < tosMaxPolyBuffers; j++)
        {
            this.tosPolyBuffers[j] = new CLpolyBuffer_pos3fst2fcol4ub(tosMaxVerts, tosMaxIndices, CLfontManager.getFont1(maxFontSize).getTexID());
        }
        float totalHeight = 0f;
        float bufferHeight = 0f;
        int bufferNum = 0;
        // Layout starts 30 units down. The left edge sits 10 units right of the back button, and
        // the same margin is taken off the right side, so the text width is the screen width minus
        // twice leftX.
        float textY = 30f;
        float leftX = this.tosBackButton.getRight() + 10f;
        float textX = leftX;
        float textWidth = CLglobals.getScreenWidth_gl() - textX * 2f;
        float formattedWidth = 0f;
        float formattedHeight = 0f;
        for (int k = 0; k < this.tosParagraphs.Length; k++)
        {
            float indentX = this.tosParagraphs[k].indentX;
            float paragraphWidth = textWidth - indentX;
            float fontSize = this.tosParagraphs[k].fontSize;
            int size;
            string text;
            // formatText wraps the paragraph to the width left after its indent. It returns the
            // wrapped string and its height, and that height drives every vertical advance below.
            CLfontManager.getFont1(fontSize).formatText(this.tosParagraphs[k].str, fontSize, out text, paragraphWidth, out formattedWidth, out formattedHeight, out size);
            textX = leftX + indentX;
            // Each paragraph adds its height plus a 20-unit gap to the page total, to the current
            // buffer's fill and to the next paragraph's y. These three values must advance
            // together so that buffer splits and scroll limits match what is drawn.
            totalHeight += formattedHeight + 20f;
            bufferHeight += formattedHeight + 20f;
            CLfontManager.getFont1(fontSize).addUnformattedTextToPolyBuffer(this.tosPolyBuffers[bufferNum], text, fontSize, textX, textY, CLgame2instance.game2saveData.getFrontEndTextColour(), paragraphWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            textY += formattedHeight + 20f;
            // Once a buffer holds at least a screen height of text, later paragraphs go into the
            // next buffer. When the last buffer is reached, a warning is printed and the remaining
            // paragraphs keep going into that last buffer.
            if (bufferHeight >= screenHeight_gl)
            {
                bufferHeight = 0f;
                if (bufferNum < tosMaxPolyBuffers - 1)
                {
                    bufferNum++;
                }
                else
                {
                    System.Console.WriteLine("Warning: tos page tried to exceed tosMaxPolyBuffers");
                }
            }
        }
        // Every buffer is prepared, including any that received no text, because the render method
        // draws all tosMaxPolyBuffers of them.
        for (int l = 0; l < tosMaxPolyBuffers; l++)
        {
            this.tosPolyBuffers[l].prepareForRender();
        }
        // This is the largest scroll distance. The view offset is clamped to the range
        // -scrollViewHeight to 0. Example: with totalHeight 2000 and a screen height of 544, the
        // limit is 2000 + 60 - 544 - 20 = 1496.
        this.scrollViewHeight = totalHeight + 60f - screenHeight_gl - 20f;
    }

    private void tickTermsOfService()
    {
        this.tickScrollView();
    }

    /// <summary>
    /// Removes the back button from the UI manager before freeing it. The buffer references are
    /// then dropped, so the render method must not run after this.
    /// </summary>
    private void endTermsOfService()
    {
        CLuiManager.removeElement(this.tosBackButton);
        this.tosBackButton.free();
        this.tosBackButton = null;
        for (int i = 0; i < tosMaxPolyBuffers; i++)
        {
            this.tosPolyBuffers[i] = null;
        }
        this.tosPolyBuffers = null;
    }

    private void renderTermsOfService()
    {
        // Adding the camera matrix to Zero gives a copy of it. Multiplying by the translation then
        // shifts all the text by the current scroll offset.
        Sce.PlayStation.Core.Matrix4 matrix = Sce.PlayStation.Core.Matrix4.Zero;
        matrix += CLgame2instance.game2OrthoCamera.getMatrix();
        matrix *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        for (int i = 0; i < tosMaxPolyBuffers; i++)
        {
            this.tosPolyBuffers[i].render(matrix);
        }
    }

    private void tosBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

    /// <summary>
    /// Builds the privacy policy page the same way the terms-of-service page is built, using the pp
    /// buffers, constants and paragraphs. The same scroll view state is shared, so only one of
    /// these pages can be active at a time.
    /// </summary>
    private void startPrivacyPolicy()
    {
        float screenHeight_gl = CLglobals.getScreenHeight_gl();
        string texName_UI = "g2_misc1";
        this.ppBackButton = new CLuiButton();
        this.ppBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        this.ppBackButton.setHandlePos(10f, 10f);
        this.ppBackButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.ppBackButton.setUpTexture(texName_UI, 0.29296875f, 0.90234375f, 0.390625f, 1f);
        this.ppBackButton.setDownTexture(texName_UI, 0.29296875f, 0.8046875f, 0.390625f, 0.90234375f);
        this.ppBackButton.addAction(new uiButtonAction(this.ppBackButtonPressed));
        CLuiManager.addElement(this.ppBackButton);
        this.startScrollView();
        // The largest paragraph size chooses the font texture that all pp buffers are created
        // with.
        float maxFontSize = 0f;
        for (int i = 0; i < this.ppParagraphs.Length; i++)
        {
            if (this.ppParagraphs[i].fontSize > maxFontSize)
            {
                maxFontSize = this.ppParagraphs[i].fontSize;
            }
        }
        this.ppPolyBuffers = new CLpolyBuffer_pos3fst2fcol4ub[ppMaxPolyBuffers];
        for (int j = 0; j < ppMaxPolyBuffers; j++)
        {
            this.ppPolyBuffers[j] = new CLpolyBuffer_pos3fst2fcol4ub(ppMaxVerts, ppMaxIndices, CLfontManager.getFont1(maxFontSize).getTexID());
        }
        float totalHeight = 0f;
        float bufferHeight = 0f;
        int bufferNum = 0;
        float textY = 30f;
        float leftX = this.ppBackButton.getRight() + 10f;
        float textX = leftX;
        float textWidth = CLglobals.getScreenWidth_gl() - textX * 2f;
        float formattedWidth = 0f;
        float formattedHeight = 0f;
        for (int k = 0; k < this.ppParagraphs.Length; k++)
        {
            float indentX = this.ppParagraphs[k].indentX;
            float paragraphWidth = textWidth - indentX;
            float fontSize = this.ppParagraphs[k].fontSize;
            int size;
            string text;
            // Wraps the paragraph to the text width less its indent. The returned height sets the
            // spacing for the next paragraph and the fill of the current buffer.
            CLfontManager.getFont1(fontSize).formatText(this.ppParagraphs[k].str, fontSize, out text, paragraphWidth, out formattedWidth, out formattedHeight, out size);
            textX = leftX + indentX;
            totalHeight += formattedHeight + 20f;
            bufferHeight += formattedHeight + 20f;
            CLfontManager.getFont1(fontSize).addUnformattedTextToPolyBuffer(this.ppPolyBuffers[bufferNum], text, fontSize, textX, textY, CLgame2instance.game2saveData.getFrontEndTextColour(), paragraphWidth, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            textY += formattedHeight + 20f;
            // Moves on to the next buffer after a screen height of text. Once the last buffer is
            // in use, further paragraphs stay in it and a warning is logged.
            if (bufferHeight >= screenHeight_gl)
            {
                bufferHeight = 0f;
                if (bufferNum < ppMaxPolyBuffers - 1)
                {
                    bufferNum++;
                }
                else
                {
                    System.Console.WriteLine("Warning: privacy policy page tried to exceed ppMaxPolyBuffers");
                }
            }
        }
        for (int l = 0; l < ppMaxPolyBuffers; l++)
        {
            this.ppPolyBuffers[l].prepareForRender();
        }
        // Scroll limit: the total laid-out height plus 60, less one screen height and 20. The
        // offset can then run from 0 down to minus this value.
        this.scrollViewHeight = totalHeight + 60f - screenHeight_gl - 20f;
    }

    private void tickPrivacyPolicy()
    {
        this.tickScrollView();
    }

    private void endPrivacyPolicy()
    {
        // Tears down the button before releasing the buffers, then clears the array so nothing
        // from this page remains referenced.
        CLuiManager.removeElement(this.ppBackButton);
        this.ppBackButton.free();
        this.ppBackButton = null;
        for (int i = 0; i < ppMaxPolyBuffers; i++)
        {
            this.ppPolyBuffers[i] = null;
        }
        this.ppPolyBuffers = null;
    }

    private void renderPrivacyPolicy()
    {
        // A copy of the ortho camera matrix, translated vertically by the scroll offset, is shared
        // by every pp buffer.
        Sce.PlayStation.Core.Matrix4 matrix = Sce.PlayStation.Core.Matrix4.Zero;
        matrix += CLgame2instance.game2OrthoCamera.getMatrix();
        matrix *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        for (int i = 0; i < ppMaxPolyBuffers; i++)
        {
            this.ppPolyBuffers[i].render(matrix);
        }
    }

    private void ppBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

    /// <summary>
    /// Builds the achievements page: a title, a back button at the top left and a stats button at
    /// the top right. It then loads the icon texture, allocates the two buffers that
    /// tickAchievements refills each frame, and sets the scroll limit from the number of rows that
    /// will be shown.
    /// </summary>
    private void startAchievements()
    {
        string texName_UI = "g2_misc1";
        float x = CLglobals.getScreenWidth_gl() * 0.5f;
        float screenWidth_gl = CLglobals.getScreenWidth_gl();
        float screenHeight_gl = CLglobals.getScreenHeight_gl();
        this.achievementsTitleLabel = new CLuiFancyText();
        this.achievementsTitleLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);
        this.achievementsTitleLabel.setHandlePos(x, 20f);
        this.achievementsTitleLabel.setSize(CLglobals.getScreenWidth_gl(), 120f);
        // English titles use font6 with a wiggle movement. Other languages use the standard
        // page-title font, size and colour with no movement.
        if (CLgame2strings.languageIsEnglish())
        {
            this.achievementsTitleLabel.setText(CLfontManager.font6, CLgame2strings.getString(e_stringNum.STRING_FE_ACHIEVEMENTS), 4294967295u, 83f);
            this.achievementsTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_WIGGLE, 0f, e_movementType.MOVEMENTTYPE_NONE);
        }
        else
        {
            this.achievementsTitleLabel.setText(CLfontManager.getFont1(getPageTitleFontSize()), CLgame2strings.getString(e_stringNum.STRING_FE_ACHIEVEMENTS), getPageTitleFontColour(), getPageTitleFontSize());
            this.achievementsTitleLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_NONE, 0f, e_movementType.MOVEMENTTYPE_NONE);
        }
        CLuiManager.addElement(this.achievementsTitleLabel);
        this.achievementsBackButton = new CLuiButton();
        this.achievementsBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        this.achievementsBackButton.setHandlePos(10f, 10f);
        this.achievementsBackButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.achievementsBackButton.setUpTexture(texName_UI, 0.29296875f, 0.90234375f, 0.390625f, 1f);
        this.achievementsBackButton.setDownTexture(texName_UI, 0.29296875f, 0.8046875f, 0.390625f, 0.90234375f);
        this.achievementsBackButton.addAction(new uiButtonAction(this.achievementsBackButtonPressed));
        CLuiManager.addElement(this.achievementsBackButton);
        this.achievementsStatsButton = new CLuiButton();
        this.achievementsStatsButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        // The stats button is anchored by its right edge, 10 units in from the right side of the
        // screen, mirroring the back button.
        this.achievementsStatsButton.setHandlePos(screenWidth_gl - 10f, 10f);
        this.achievementsStatsButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.achievementsStatsButton.setUpTexture(texName_UI, 0.390625f, 0.90234375f, 0.48828125f, 1f);
        this.achievementsStatsButton.setDownTexture(texName_UI, 0.390625f, 0.8046875f, 0.48828125f, 0.90234375f);
        this.achievementsStatsButton.addAction(new uiButtonAction(this.achievementsStatsButtonPressed));
        CLuiManager.addElement(this.achievementsStatsButton);
        // The texture is retained here and must be released in endAchievements, which also resets
        // the stored ID to 0.
        this.achievementTextureID = CLtextureManager.loadAndRetainTexture("g2_front_end", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
        this.achievementIconsPolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(200, 300, this.achievementTextureID);
        this.achievementsFont = CLfontManager.getFont1(34f);
        this.achievementsPolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(8000, 8000, this.achievementsFont.getTexID());
        this.startScrollView();
        int numShown = 0;
        for (int i = 0; i < CLgame2FrontEnd.achievementDefs.Length; i++)
        {
            CLgame2FrontEnd.achievementDef achievementDef = CLgame2FrontEnd.achievementDefs[i];
            // This filter must stay identical to the one in tickAchievements. numShown sets the
            // scroll height, and tickAchievements lays out one row for each entry that passes.
            // Platinum entries appear only once the save has at least one platinum, and entries
            // with chapterAvailable of 3 or more are excluded, as is RETAILTHERAPY.
            if ((!achievementDef.platinum || CLgame2instance.game2saveData.getTotalPlatinums() > 0) && achievementDef.chapterAvailable < 3 && achievementDef.achID != e_achievementID.ACHIEVEMENT_ID_RETAILTHERAPY)
            {
                numShown++;
            }
            float iconX = screenWidth_gl * 0.15f;
            float formattedWidth;
            float formattedHeight;
            int numChars;
            // Descriptions are wrapped for every definition, shown or not, to the width
            // tickAchievements later passes when drawing them: the screen width less the icon
            // column and 100 units.
            this.achievementsFont.formatText(CLgame2strings.getString(achievementDef.descriptionStringNum), achievementDescriptionFontSize, out achievementDef.formattedDescriptionString, screenWidth_gl - iconX - 80f - 20f, out formattedWidth, out formattedHeight, out numChars);
        }
        // Each shown row takes 120 units, with 120 more for the header area. Example: 20 rows on a
        // screen 544 high give 2400 + 120 - 544 = 1976.
        this.scrollViewHeight = numShown * 120f + 120f - screenHeight_gl;
    }

    /// <summary>
    /// Rebuilds both buffers every frame, because each row's alpha depends on the current scroll
    /// offset. The scroll view is ticked first so the fade uses this frame's offset.
    /// </summary>
    private void tickAchievements()
    {
        this.tickScrollView();
        this.achievementsPolyBuffer.reset();
        this.achievementIconsPolyBuffer.reset();
        // Rows start 180 units down and step 120 units for each shown achievement, matching the
        // height allowed in startAchievements.
        float rowY = 180f;
        float screenWidth_gl = CLglobals.getScreenWidth_gl();
        for (int i = 0; i < CLgame2FrontEnd.achievementDefs.Length; i++)
        {
            CLgame2FrontEnd.achievementDef achievementDef = CLgame2FrontEnd.achievementDefs[i];
            if ((!achievementDef.platinum || CLgame2instance.game2saveData.getTotalPlatinums() > 0) && achievementDef.chapterAvailable < 3 && achievementDef.achID != e_achievementID.ACHIEVEMENT_ID_RETAILTHERAPY)
            {
                bool achievementEarned = CLgame2instance.game2saveData.getAchievementEarned(achievementDef.achID);
                // The icon column sits at 15% of the screen width. The icon is an 80-unit square
                // whose top is 45 units above the row's y. Example: on a screen 960 wide, iconX is
                // 144 and the icon spans x 104 to 184.
                float iconX = screenWidth_gl * 0.15f;
                float iconLeft = iconX - 40f;
                float iconTop = rowY - 45f;
                float iconRight = iconLeft + 80f;
                float iconBottom = iconTop + 80f;
                uint alpha = 255u;
                // The mask keeps every bit except the lowest 8. The row's alpha, from 0 to 255, is
                // ORed into that byte when the text is added.
                uint textColour = CLgame2instance.game2saveData.getFrontEndTextColour() & 4294967040u;
                // A row whose on-screen y is above 180 fades out as it scrolls under the title.
                // Its alpha is mapped from the title's mid y to its bottom onto 0 to 255.
                if (rowY + this.scrollViewOffsetY < 180f)
                {
                    alpha = (uint)CLmathUtil.mapRange_clamp(rowY + this.scrollViewOffsetY, this.achievementsTitleLabel.getMidY(), this.achievementsTitleLabel.getBottom(), 0f, 255f);
                }
                this.achievementsFont.addUnformattedTextToPolyBuffer(this.achievementsPolyBuffer, CLgame2strings.getString(achievementDef.titleStringNum), 34f, iconX + 80f, rowY - 25f, textColour | alpha, screenWidth_gl, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                // The description's wrap width matches the width used when it was formatted in
                // startAchievements, so the stored line breaks still fit.
                this.achievementsFont.addUnformattedTextToPolyBuffer(this.achievementsPolyBuffer, achievementDef.formattedDescriptionString, achievementDescriptionFontSize, iconX + 80f, rowY - 2f, textColour | alpha, screenWidth_gl - iconX - 80f - 20f, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
                // The text has already used the full alpha. Only the icons of achievements not yet
                // earned are capped at half opacity.
                if (!achievementEarned)
                {
                    alpha = System.Math.Min(128u, alpha);
                }
                // Earned icons take a 160-pixel cell at iconTextureX and iconTextureY, divided by
                // 2048 to give texture coordinates. Icons not yet earned all share one fixed
                // region at the texture's origin.
                float s1 = achievementEarned ? (achievementDef.iconTextureX / 2048f) : 0f;
                float t1 = achievementEarned ? (achievementDef.iconTextureY / 2048f) : 0f;
                float s2 = achievementEarned ? ((achievementDef.iconTextureX + 160f) / 2048f) : 0.078125f;
                float t2 = achievementEarned ? ((achievementDef.iconTextureY + 160f) / 2048f) : 0.078125f;
                this.achievementIconsPolyBuffer.addQuad(iconLeft, iconTop, iconRight, iconBottom, s1, t1, s2, t2, 4294967040u | alpha);
                // A second, 128-unit quad centred on the icon comes from a fixed texture region.
                // It is drawn after the icon and uses the same alpha.
                this.achievementIconsPolyBuffer.addQuad(iconX - 64f, rowY - 64f, iconX + 64f, rowY + 64f, 0.3125f, 0.3125f, 0.4375f, 0.4375f, 4294967040u | alpha);
                rowY += 120f;
            }
        }
        this.achievementIconsPolyBuffer.prepareForRender();
        this.achievementsPolyBuffer.prepareForRender();
    }

    /// <summary>
    /// Both buffers use the same scroll-translated camera matrix. The icons are drawn first, so the
    /// text renders over them.
    /// </summary>
    private void renderAchievements()
    {
        Sce.PlayStation.Core.Matrix4 matrix = Sce.PlayStation.Core.Matrix4.Zero;
        matrix += CLgame2instance.game2OrthoCamera.getMatrix();
        matrix *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        this.achievementIconsPolyBuffer.render(matrix);
        this.achievementsPolyBuffer.render(matrix);
    }

    /// <summary>
    /// Each UI element is removed from the manager before it is freed. The texture retained in
    /// startAchievements is released here, and the buffers are dropped.
    /// </summary>
    private void endAchievements()
    {
        CLuiManager.removeElement(this.achievementsTitleLabel);
        this.achievementsTitleLabel.free();
        this.achievementsTitleLabel = null;
        CLuiManager.removeElement(this.achievementsBackButton);
        this.achievementsBackButton.free();
        this.achievementsBackButton = null;
        CLuiManager.removeElement(this.achievementsStatsButton);
        this.achievementsStatsButton.free();
        this.achievementsStatsButton = null;
        CLtextureManager.releaseTexture(this.achievementTextureID);
        this.achievementTextureID = 0;
        this.achievementsPolyBuffer = null;
        this.achievementIconsPolyBuffer = null;
    }

    private void achievementsBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        // Returns to whichever page is stored in achievementsPreviousMenu, not to a fixed page.
        this.startPage(this.achievementsPreviousMenu);
    }

    private void achievementsStatsButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_PROFILE);
    }

    /// <summary>
    /// Resets the shared scroll state. Each page sets scrollViewHeight after this call, once its
    /// content height is known.
    /// </summary>
    private void startScrollView()
    {
        this.scrollViewOffsetY = 0f;
        this.scrollViewTargetOffsetY = 0f;
        this.moving = false;
        this.scrollViewHeight = 0f;
    }

    /// <summary>
    /// While no finger is down, eases the offset toward its target. It moves by a fraction of the
    /// gap that shrinks from 15·dt at no distance to 3·dt at 100 or more units, so nearer targets
    /// close a larger share per tick. Example: at dt 1/60 and a gap of 100, the offset moves 5
    /// units.
    /// </summary>
    private void tickScrollView()
    {
        float deltaTotalTime = CLglobals.getDeltaTotalTime();
        if (!this.moving && this.scrollViewOffsetY != this.scrollViewTargetOffsetY)
        {
            float distance = this.scrollViewTargetOffsetY - this.scrollViewOffsetY;
            float fraction = CLmathUtil.mapRange_clamp(Sce.PlayStation.Core.FMath.Abs(distance), 0f, 100f, 15f * deltaTotalTime, 3f * deltaTotalTime);
            // Once within one unit of the target, the offset snaps to it, so the inequality check
            // above stops the easing.
            if (Sce.PlayStation.Core.FMath.Abs(distance) > 1f)
            {
                this.scrollViewOffsetY += fraction * distance;
                return;
            }
            this.scrollViewOffsetY = this.scrollViewTargetOffsetY;
        }
    }

    public void handleTouchBegan(float x, float y)
    {
        // On the main page, a touch anywhere starts the game. Level select uses horizontal paging.
        // The profile, legal and achievements pages share the vertical scroll view, and options
        // and credits ignore the touch.
        switch (this.frontEndPage)
        {
        case e_frontEndPage.FRONTENDPAGE_MAIN:
            this.startGameButtonPressed();
            return;
        case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
            this.multiPageMenuHandleTouchBegan(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_PROFILE:
            this.scrollViewHandleTouchBegan(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_OPTIONS:
        case e_frontEndPage.FRONTENDPAGE_CREDITS:
            break;
        case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
        case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
            this.scrollViewHandleTouchBegan(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
            this.scrollViewHandleTouchBegan(x, y);
            break;
        default:
            return;
        }
    }

    public void handleTouchMoved(float x, float y)
    {
        switch (this.frontEndPage)
        {
        case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
            this.multiPageMenuHandleTouchMoved(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_PROFILE:
            this.scrollViewHandleTouchMoved(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_OPTIONS:
        case e_frontEndPage.FRONTENDPAGE_CREDITS:
            break;
        case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
        case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
            this.scrollViewHandleTouchMoved(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
            this.scrollViewHandleTouchMoved(x, y);
            break;
        default:
            return;
        }
    }

    /// <summary>
    /// rect holds left, top, right and bottom in that order. A point on an edge counts as inside.
    /// </summary>
    private bool CGRectContainsPoint(float[] rect, float x, float y)
    {
        return x >= rect[0] && y >= rect[1] && x <= rect[2] && y <= rect[3];
    }

    public void handleTouchEnded(float x, float y)
    {
        switch (this.frontEndPage)
        {
        case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
            float glX = CLglobals.convertPixelsToGL(x);
            float glY = CLglobals.convertPixelsToGL(y);
            // This is true only while the level-chosen delegate runs. A touch end arriving during
            // that call is ignored, so it cannot choose a second level.
            if (this.loadHack)
            {
                return;
            }
            if (this.moving)
            {
                int chapterNum = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
                float pageOffsetX = this.pageToOffsetX(chapterNum);
                float distFromPage = Sce.PlayStation.Core.FMath.Abs(pageOffsetX - this.currentOffset);
                System.Console.WriteLine(this.thisTouchDist + " " + distFromPage);
                // The touch is treated as a tap only if it travelled less than 75 units in total
                // and the pages are within 40 units of a resting position. The tap is then
                // hit-tested against the level grid only when the page index is below
                // NUM_CHAPTERS_G2.
                if (this.thisTouchDist < 75f && distFromPage < 40f && chapterNum < CLgame2constants.NUM_CHAPTERS_G2)
                {
                    float screenMidX = CLglobals.getScreenWidth_gl() / 2f;
                    float startX = screenMidX - this.levelSelect_totalWidth / 2f;
                    // moving is cleared before the hit test. If no unlocked level is hit, the call
                    // below then leaves targetOffset unchanged, and tickMultiPageMenu eases back
                    // to it.
                    this.moving = false;
                    for (int i = 0; i < levelSelect_numRows; i++)
                    {
                        for (int j = 0; j < levelSelect_numLevelsPerRow; j++)
                        {
                            // Grid cells are laid out row by row from a horizontally centred
                            // start. The level index is row × levels per row + column.
                            float left = startX + (this.levelSelect_iconWidth + levelSelect_gapX) * j;
                            float top = this.levelSelect_startY + (this.levelSelect_iconHeight + levelSelect_gapY) * i;
                            int levelNum = i * levelSelect_numLevelsPerRow + j;
                            if (glX > left - 0f && glY > top - 0f && glX < left + this.levelSelect_iconWidth + 0f && glY < top + this.levelSelect_iconHeight + 0f)
                            {
                                System.Console.WriteLine("Select chapter " + (chapterNum + 1) + " level (" + (levelNum + 1) + ")");
                                if (this.isUnlocked(chapterNum, levelNum))
                                {
                                    CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
                                    this.loadHack = true;
                                    this.game2FrontEndDelegate.game2FrontEndLevelSelectChosenChapter(chapterNum, levelNum);
                                    this.loadHack = false;
                                    return;
                                }
                            }
                        }
                    }
                }
                // A drag, or a tap that misses every unlocked level, is settled by the paging
                // fling logic.
                this.multiPageMenuHandleTouchEnded(x, y);
                return;
            }
            return;
        case e_frontEndPage.FRONTENDPAGE_OPTIONS:
            break;
        case e_frontEndPage.FRONTENDPAGE_PROFILE:
            this.scrollViewHandleTouchEnded(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_CREDITS:
            break;
        case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
        case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
            this.scrollViewHandleTouchEnded(x, y);
            return;
        case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
            this.scrollViewHandleTouchEnded(x, y);
            break;
        default:
            return;
        }
    }

    /// <summary>
    /// A cancelled touch is handled as an ended one, so flings, snapping and scroll clamping still
    /// run.
    /// </summary>
    public void handleTouchCancelled(float x, float y)
    {
        this.handleTouchEnded(x, y);
    }

    private void startMultiPageMenuWithNumPages(int pageCount, int startPage)
    {
        // Both the current and target offsets start on the given page, so the menu opens without
        // animating.
        this.currentOffset = (this.targetOffset = this.pageToOffsetX(startPage));
        this.offsetChange = 0f;
        this.moving = false;
        this.numPages = pageCount;
    }

    /// <summary>
    /// Eases currentOffset toward targetOffset while not dragging, like tickScrollView, with an
    /// extra factor of 60·dt; at dt 1/60 that factor is 1. offsetChange records this tick's
    /// movement as the previous offset minus the new one.
    /// </summary>
    private void tickMultiPageMenu()
    {
        float deltaTotalTime = CLglobals.getDeltaTotalTime();
        float previousOffset = this.currentOffset;
        if (!this.moving && this.currentOffset != this.targetOffset)
        {
            float distance = this.targetOffset - this.currentOffset;
            float fraction = CLmathUtil.mapRange_clamp(Sce.PlayStation.Core.FMath.Abs(distance), 0f, 100f, 15f * deltaTotalTime, 3f * deltaTotalTime);
            if (Sce.PlayStation.Core.FMath.Abs(distance) > 1f)
            {
                this.currentOffset += fraction * 60f * CLglobals.getDeltaTotalTime() * distance;
            }
            else
            {
                this.currentOffset = this.targetOffset;
            }
        }
        this.offsetChange = previousOffset - this.currentOffset;
    }

    private void multiPageMenuPrevButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        int page = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        // Steps one page back from the nearest page, stopping at page 0.
        this.targetOffset = this.pageToOffsetX((page > 0) ? (page - 1) : 0);
    }

    private void multiPageMenuNextButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        int page = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        // Steps one page forward from the nearest page, stopping at the last page.
        this.targetOffset = this.pageToOffsetX((page < this.numPages - 1) ? (page + 1) : (this.numPages - 1));
    }

    /// <summary>
    /// Starts a drag. It records the touch in GL units and clears the travel total and the
    /// four-sample history used for flings.
    /// </summary>
    private void multiPageMenuHandleTouchBegan(float x, float y)
    {
        float glX = CLglobals.convertPixelsToGL(x);
        float glY = CLglobals.convertPixelsToGL(y);
        this.moving = true;
        this.thisTouchDist = 0f;
        this.lastTouch_glX = glX;
        this.lastTouch_glY = glY;
        this.lastDist[0] = this.lastDist[1] = this.lastDist[2] = this.lastDist[3] = 0f;
    }

    private void multiPageMenuHandleTouchMoved(float x, float y)
    {
        float glX = CLglobals.convertPixelsToGL(x);
        float glY = CLglobals.convertPixelsToGL(y);
        // dx is the previous x minus the new x, so moving the finger left gives a positive dx and
        // increases the offset.
        float dx = this.lastTouch_glX - glX;
        float dy = this.lastTouch_glY - glY;
        this.thisTouchDist += Sce.PlayStation.Core.FMath.Sqrt(dx * dx + dy * dy);
        // Dragging past the start, below offset 0, is damped: dx is scaled by (200 + offset) /
        // 200. At -100 the drag moves half as far, and from -200 onward it has no effect.
        if (this.currentOffset < 0f && dx < 0f)
        {
            if (this.currentOffset > -200f)
            {
                dx *= (200f + this.currentOffset) / 200f;
            }
            else
            {
                dx = 0f;
            }
        }
        if (this.moving)
        {
            int page = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
            System.Console.WriteLine("Current page is {0}", page);
            float pageOffsetX = this.pageToOffsetX(page);
            float distFromPage = Sce.PlayStation.Core.FMath.Abs(pageOffsetX - this.currentOffset);
            // Offset changes start only after 15 units of travel, or when the pages are already
            // more than 15 units off a resting position. This keeps small finger jitter during a
            // tap from nudging a settled page.
            if (this.thisTouchDist > 15f || distFromPage > 15f)
            {
                this.currentOffset += dx;
            }
        }
        // The last four dx values are kept, newest first, so the touch-end handler can average
        // them into a fling speed.
        this.lastDist[3] = this.lastDist[2];
        this.lastDist[2] = this.lastDist[1];
        this.lastDist[1] = this.lastDist[0];
        this.lastDist[0] = dx;
        this.lastTouch_glX = glX;
        this.lastTouch_glY = glY;
    }

    /// <summary>
    /// Turns the release into a page target. The average of the last four moves is projected
    /// forward with the speed falling by 1 per step. As soon as the projection lands nearest a
    /// different page from the starting one, the target snaps to that page, so a fling moves at
    /// most one page.
    /// </summary>
    private void multiPageMenuHandleTouchEnded(float x, float y)
    {
        float averageDist = (this.lastDist[0] + this.lastDist[1] + this.lastDist[2] + this.lastDist[3]) / 4f;
        float step = 1f;
        int startPage = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        if (this.moving)
        {
            int page = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
            float pageOffsetX = this.pageToOffsetX(page);
            float distFromPage = Sce.PlayStation.Core.FMath.Abs(pageOffsetX - this.currentOffset);
            System.Console.WriteLine("{0} {1}", this.thisTouchDist, distFromPage);
            this.moving = false;
            this.targetOffset = this.currentOffset;
            if (averageDist >= 0f)
            {
                // Example: an average of 5 adds 5, 4, 3, 2 and 1, up to 15 units, unless the page
                // changes earlier. A fractional average such as 2.5 adds 2.5, 1.5 and 0.5.
                while (averageDist > 0f)
                {
                    this.targetOffset += averageDist;
                    averageDist -= step;
                    int newPage = this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1);
                    if (newPage != startPage)
                    {
                        this.targetOffset = this.pageToOffsetX(newPage);
                        return;
                    }
                }
            }
            else
            {
                while (averageDist < 0f)
                {
                    this.targetOffset += averageDist;
                    averageDist += step;
                    int newPage = this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1);
                    if (newPage != startPage)
                    {
                        this.targetOffset = this.pageToOffsetX(newPage);
                        return;
                    }
                }
            }
            // If the projection never reached another page, including when the average was 0, the
            // target snaps to the nearest page.
            this.targetOffset = this.pageToOffsetX(this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1));
        }
    }

    /// <summary>
    /// Starts a vertical drag with the same state reset as the paging menu, sharing the moving flag
    /// and the history with it.
    /// </summary>
    private void scrollViewHandleTouchBegan(float x, float y)
    {
        float glX = CLglobals.convertPixelsToGL(x);
        float glY = CLglobals.convertPixelsToGL(y);
        this.moving = true;
        this.thisTouchDist = 0f;
        this.lastTouch_glX = glX;
        this.lastTouch_glY = glY;
        this.lastDist[0] = this.lastDist[1] = this.lastDist[2] = this.lastDist[3] = 0f;
    }

    private void scrollViewHandleTouchMoved(float x, float y)
    {
        float glX = CLglobals.convertPixelsToGL(x);
        float glY = CLglobals.convertPixelsToGL(y);
        float dx = this.lastTouch_glX - glX;
        float dy = this.lastTouch_glY - glY;
        this.thisTouchDist += Sce.PlayStation.Core.FMath.Sqrt(dx * dx + dy * dy);
        // Past the bottom limit, a drag that pushes further is scaled by (200 + overshoot) / 200,
        // where the overshoot is negative. Example: 50 units past the limit gives 0.75.
        if (this.scrollViewOffsetY < -this.scrollViewHeight)
        {
            if (dy > 0f)
            {
                dy *= (200f + (this.scrollViewHeight + this.scrollViewOffsetY)) / 200f;
            }
        }
        else if (this.scrollViewOffsetY > 0f && dy < 0f)
        {
            dy *= (200f - this.scrollViewOffsetY) / 200f;
        }
        // Scrolling starts only after 15 units of total travel. Subtracting dy makes the content
        // follow the finger.
        if (this.moving && this.thisTouchDist > 15f)
        {
            this.scrollViewOffsetY -= dy;
        }
        this.lastDist[3] = this.lastDist[2];
        this.lastDist[2] = this.lastDist[1];
        this.lastDist[1] = this.lastDist[0];
        this.lastDist[0] = dy;
        this.lastTouch_glX = glX;
        this.lastTouch_glY = glY;
    }

    /// <summary>
    /// On release, the target is projected from the average of the last four moves, falling by 1
    /// each step. Example: an average of 3 moves the target 3 + 2 + 1 = 6 units, opposite in sign
    /// to dy. The result is always clamped to the range -scrollViewHeight to 0, even when no drag
    /// was in progress.
    /// </summary>
    private void scrollViewHandleTouchEnded(float x, float y)
    {
        float averageDist = (this.lastDist[0] + this.lastDist[1] + this.lastDist[2] + this.lastDist[3]) / 4f;
        float step = 1f;
        if (this.moving)
        {
            this.moving = false;
            this.scrollViewTargetOffsetY = this.scrollViewOffsetY;
            if (averageDist >= 0f)
            {
                while (averageDist > 0f)
                {
                    this.scrollViewTargetOffsetY -= averageDist;
                    averageDist -= step;
                }
            }
            else
            {
                while (averageDist < 0f)
                {
                    this.scrollViewTargetOffsetY -= averageDist;
                    averageDist += step;
                }
            }
        }
        // Clamping here sends tickScrollView back inside the limits after any overshoot from a
        // rubber-band drag or a fling.
        if (this.scrollViewTargetOffsetY < -this.scrollViewHeight)
        {
            this.scrollViewTargetOffsetY = -this.scrollViewHeight;
            return;
        }
        if (this.scrollViewTargetOffsetY > 0f)
        {
            this.scrollViewTargetOffsetY = 0f;
        }
    }
}
