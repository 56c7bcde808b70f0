public partial class CLgame2FrontEnd
{
    private void renderCredits()
    {
        float x = CLglobals.getScreenWidth_gl();
        float y = CLglobals.getScreenHeight_gl();
        float x2 = x / 2f;
        for (int i = this.creditsLines.Length, j = 0; j < i; j++)
        {
            CLgame2FrontEnd.creditsLine credit = this.creditsLines[j];
            float num = credit.y - this.creditsOffsetY;
            if (num > -50f && num < y)
            {
                float x3;
                switch (credit.horizontalJustification)
                {
                case e_horizontalJustification.CENTREJUSTIFIED:
                    x3 = x2;
                    break;
                case e_horizontalJustification.RIGHTJUSTIFIED:
                    x3 = x2 + 360f;
                    break;
                default:
                    x3 = x2 - 360f;
                    break;
                }
                float num2;
                float num3;
                this.creditsFont.addFormattedTextToPolyBuffer(this.creditsPolyBuffer, CLgame2strings.getString(credit.stringNum), credit.textSize, x3, num, CLgame2instance.game2saveData.getFrontEndTextColour(), x, credit.horizontalJustification, e_verticalJustification.TOPJUSTIFIED, out num2, out num3);
            }
        }
        this.creditsPolyBuffer.prepareForRender();
        this.creditsPolyBuffer.render(CLgame2instance.game2OrthoCamera.getMatrix());
    }

    private void creditsBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

    private void startTermsOfService()
    {
        float screenHeight_gl = CLglobals.getScreenHeight_gl();
        string texName_UI = "g2_misc1";
        this.tosBackButton = new CLuiButton();
        this.tosBackButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
        this.tosBackButton.setHandlePos(10f, 10f);
        this.tosBackButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.tosBackButton.setUpTexture(texName_UI, 0.29296875f, 0.90234375f, 0.390625f, 1f);
        this.tosBackButton.setDownTexture(texName_UI, 0.29296875f, 0.8046875f, 0.390625f, 0.90234375f);
        this.tosBackButton.addAction(new uiButtonAction(this.tosBackButtonPressed));
        CLuiManager.addElement(this.tosBackButton);
        this.startScrollView();
        float num2 = 0f;
        for (int i = 0; i < this.tosParagraphs.Length; i++)
        {
            if (this.tosParagraphs[i].fontSize > num2)
            {
                num2 = this.tosParagraphs[i].fontSize;
            }
        }
        this.tosPolyBuffers = new CLpolyBuffer_pos3fst2fcol4ub[20];
        for (int j = 0; j < 20; j++)
        {
            this.tosPolyBuffers[j] = new CLpolyBuffer_pos3fst2fcol4ub(9600, 14400, CLfontManager.getFont1(num2).getTexID());
        }
        float num3 = 0f;
        float num4 = 0f;
        int num5 = 0;
        float num6 = 30f;
        float num7 = this.tosBackButton.getRight() + 10f;
        float num8 = num7;
        float num9 = CLglobals.getScreenWidth_gl() - num8 * 2f;
        float num10 = 0f;
        float num11 = 0f;
        for (int k = 0; k < this.tosParagraphs.Length; k++)
        {
            float num12 = this.tosParagraphs[k].indentX;
            float num13 = num9 - num12;
            float fontSize = this.tosParagraphs[k].fontSize;
            int size;
            string text;
            CLfontManager.getFont1(fontSize).formatText(this.tosParagraphs[k].str, fontSize, out text, num13, out num10, out num11, out size);
            num8 = num7 + num12;
            num3 += num11 + 20f;
            num4 += num11 + 20f;
            CLfontManager.getFont1(fontSize).addUnformattedTextToPolyBuffer(this.tosPolyBuffers[num5], text, fontSize, num8, num6, CLgame2instance.game2saveData.getFrontEndTextColour(), num13, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            num6 += num11 + 20f;
            if (num4 >= screenHeight_gl)
            {
                num4 = 0f;
                if (num5 < 19)
                {
                    num5++;
                }
                else
                {
                    System.Console.WriteLine("Warning: tos page tried to exceed tosMaxPolyBuffers");
                }
            }
        }
        for (int l = 0; l < 20; l++)
        {
            this.tosPolyBuffers[l].prepareForRender();
        }
        this.scrollViewHeight = num3 + 60f - screenHeight_gl - 20f;
    }

    private void tickTermsOfService()
    {
        this.tickScrollView();
    }

    private void endTermsOfService()
    {
        CLuiManager.removeElement(this.tosBackButton);
        this.tosBackButton.free();
        this.tosBackButton = null;
        for (int i = 0; i < 20; i++)
        {
            this.tosPolyBuffers[i] = null;
        }
        this.tosPolyBuffers = null;
    }

    private void renderTermsOfService()
    {
        Sce.PlayStation.Core.Matrix4 zero = Sce.PlayStation.Core.Matrix4.Zero;
        zero += CLgame2instance.game2OrthoCamera.getMatrix();
        zero *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        for (int i = 0; i < 20; i++)
        {
            this.tosPolyBuffers[i].render(zero);
        }
    }

    private void tosBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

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
        float num2 = 0f;
        for (int i = 0; i < this.ppParagraphs.Length; i++)
        {
            if (this.ppParagraphs[i].fontSize > num2)
            {
                num2 = this.ppParagraphs[i].fontSize;
            }
        }
        this.ppPolyBuffers = new CLpolyBuffer_pos3fst2fcol4ub[10];
        for (int j = 0; j < 10; j++)
        {
            this.ppPolyBuffers[j] = new CLpolyBuffer_pos3fst2fcol4ub(9600, 14400, CLfontManager.getFont1(num2).getTexID());
        }
        float num3 = 0f;
        float num4 = 0f;
        int num5 = 0;
        float num6 = 30f;
        float num7 = this.ppBackButton.getRight() + 10f;
        float num8 = num7;
        float num9 = CLglobals.getScreenWidth_gl() - num8 * 2f;
        float num10 = 0f;
        float num11 = 0f;
        for (int k = 0; k < this.ppParagraphs.Length; k++)
        {
            float num12 = this.ppParagraphs[k].indentX;
            float num13 = num9 - num12;
            float fontSize = this.ppParagraphs[k].fontSize;
            int size;
            string text;
            CLfontManager.getFont1(fontSize).formatText(this.ppParagraphs[k].str, fontSize, out text, num13, out num10, out num11, out size);
            num8 = num7 + num12;
            num3 += num11 + 20f;
            num4 += num11 + 20f;
            CLfontManager.getFont1(fontSize).addUnformattedTextToPolyBuffer(this.ppPolyBuffers[num5], text, fontSize, num8, num6, CLgame2instance.game2saveData.getFrontEndTextColour(), num13, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
            num6 += num11 + 20f;
            if (num4 >= screenHeight_gl)
            {
                num4 = 0f;
                if (num5 < 9)
                {
                    num5++;
                }
                else
                {
                    System.Console.WriteLine("Warning: privacy policy page tried to exceed ppMaxPolyBuffers");
                }
            }
        }
        for (int l = 0; l < 10; l++)
        {
            this.ppPolyBuffers[l].prepareForRender();
        }
        this.scrollViewHeight = num3 + 60f - screenHeight_gl - 20f;
    }

    private void tickPrivacyPolicy()
    {
        this.tickScrollView();
    }

    private void endPrivacyPolicy()
    {
        CLuiManager.removeElement(this.ppBackButton);
        this.ppBackButton.free();
        this.ppBackButton = null;
        for (int i = 0; i < 10; i++)
        {
            this.ppPolyBuffers[i] = null;
        }
        this.ppPolyBuffers = null;
    }

    private void renderPrivacyPolicy()
    {
        Sce.PlayStation.Core.Matrix4 zero = Sce.PlayStation.Core.Matrix4.Zero;
        zero += CLgame2instance.game2OrthoCamera.getMatrix();
        zero *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        for (int i = 0; i < 10; i++)
        {
            this.ppPolyBuffers[i].render(zero);
        }
    }

    private void ppBackButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
    }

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
        this.achievementsStatsButton.setHandlePos(screenWidth_gl - 10f, 10f);
        this.achievementsStatsButton.setSize(Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f), Sce.PlayStation.Core.FMath.Min(100f, screenHeight_gl / 6.4f));
        this.achievementsStatsButton.setUpTexture(texName_UI, 0.390625f, 0.90234375f, 0.48828125f, 1f);
        this.achievementsStatsButton.setDownTexture(texName_UI, 0.390625f, 0.8046875f, 0.48828125f, 0.90234375f);
        this.achievementsStatsButton.addAction(new uiButtonAction(this.achievementsStatsButtonPressed));
        CLuiManager.addElement(this.achievementsStatsButton);
        this.achievementTextureID = CLtextureManager.loadAndRetainTexture("g2_front_end", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
        this.achievementIconsPolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(200, 300, this.achievementTextureID);
        this.achievementsFont = CLfontManager.getFont1(34f);
        this.achievementsPolyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(8000, 8000, this.achievementsFont.getTexID());
        this.startScrollView();
        int num = 0;
        for (int i = 0; i < CLgame2FrontEnd.achievementDefs.Length; i++)
        {
            CLgame2FrontEnd.achievementDef achievementDef = CLgame2FrontEnd.achievementDefs[i];
            if ((!achievementDef.platinum || CLgame2instance.game2saveData.getTotalPlatinums() > 0) && achievementDef.chapterAvailable < 3 && achievementDef.achID != e_achievementID.ACHIEVEMENT_ID_RETAILTHERAPY)
            {
                num++;
            }
            float num2 = screenWidth_gl * 0.15f;
            float num3;
            float num5;
            int num4;
            this.achievementsFont.formatText(CLgame2strings.getString(achievementDef.descriptionStringNum), 26f, out achievementDef.formattedDescriptionString, screenWidth_gl - num2 - 80f - 20f, out num3, out num5, out num4);
        }
        this.scrollViewHeight = (float)num * 120f + 120f - screenHeight_gl;
    }

    private void tickAchievements()
    {
        this.tickScrollView();
        this.achievementsPolyBuffer.reset();
        this.achievementIconsPolyBuffer.reset();
        int num = CLgame2FrontEnd.achievementDefs.Length;
        float num2 = 180f;
        float screenWidth_gl = CLglobals.getScreenWidth_gl();
        for (int i = 0; i < num; i++)
        {
            CLgame2FrontEnd.achievementDef achievementDef = CLgame2FrontEnd.achievementDefs[i];
            if ((!achievementDef.platinum || CLgame2instance.game2saveData.getTotalPlatinums() > 0) && achievementDef.chapterAvailable < 3 && achievementDef.achID != e_achievementID.ACHIEVEMENT_ID_RETAILTHERAPY)
            {
                bool achievementEarned = CLgame2instance.game2saveData.getAchievementEarned(achievementDef.achID);
                float num3 = screenWidth_gl * 0.15f;
                float num4 = num3 - 40f;
                float num5 = num2 - 45f;
                float num6 = num4 + 80f;
                float num7 = num5 + 80f;
                uint num8 = 255u;
                uint num9 = CLgame2instance.game2saveData.getFrontEndTextColour() & 4294967040u;
                if (num2 + this.scrollViewOffsetY < 180f)
                {
                    num8 = (uint)CLmathUtil.mapRange_clamp(num2 + this.scrollViewOffsetY, this.achievementsTitleLabel.getMidY(), this.achievementsTitleLabel.getBottom(), 0f, 255f);
                }
                this.achievementsFont.addUnformattedTextToPolyBuffer(this.achievementsPolyBuffer, CLgame2strings.getString(achievementDef.titleStringNum), 34f, num3 + 80f, num2 - 25f, num9 | num8, screenWidth_gl, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
                this.achievementsFont.addUnformattedTextToPolyBuffer(this.achievementsPolyBuffer, achievementDef.formattedDescriptionString, 26f, num3 + 80f, num2 - 2f, num9 | num8, screenWidth_gl - num3 - 80f - 20f, e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
                if (!achievementEarned)
                {
                    num8 = System.Math.Min(128u, num8);
                }
                float num10 = achievementEarned ? (achievementDef.iconTextureX / 2048f) : 0f;
                float num11 = achievementEarned ? (achievementDef.iconTextureY / 2048f) : 0f;
                float num12 = achievementEarned ? ((achievementDef.iconTextureX + 160f) / 2048f) : 0.078125f;
                float num13 = achievementEarned ? ((achievementDef.iconTextureY + 160f) / 2048f) : 0.078125f;
                this.achievementIconsPolyBuffer.addQuad(num4, num5, num6, num7, num10, num11, num12, num13, 4294967040u | num8);
                this.achievementIconsPolyBuffer.addQuad(num3 - 64f, num2 - 64f, num3 + 64f, num2 + 64f, 0.3125f, 0.3125f, 0.4375f, 0.4375f, 4294967040u | num8);
                num2 += 120f;
            }
        }
        this.achievementIconsPolyBuffer.prepareForRender();
        this.achievementsPolyBuffer.prepareForRender();
    }

    private void renderAchievements()
    {
        Sce.PlayStation.Core.Matrix4 zero = Sce.PlayStation.Core.Matrix4.Zero;
        zero += CLgame2instance.game2OrthoCamera.getMatrix();
        zero *= Sce.PlayStation.Core.Matrix4.Translation(0f, this.scrollViewOffsetY, 0f);
        this.achievementIconsPolyBuffer.render(zero);
        this.achievementsPolyBuffer.render(zero);
    }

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
        this.startPage(this.achievementsPreviousMenu);
    }

    private void achievementsStatsButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        this.endPage();
        this.startPage(e_frontEndPage.FRONTENDPAGE_PROFILE);
    }

    private void startScrollView()
    {
        this.scrollViewOffsetY = 0f;
        this.scrollViewTargetOffsetY = 0f;
        this.moving = false;
        this.scrollViewHeight = 0f;
    }

    private void tickScrollView()
    {
        float deltaTotalTime = CLglobals.getDeltaTotalTime();
        if (!this.moving && this.scrollViewOffsetY != this.scrollViewTargetOffsetY)
        {
            float num = this.scrollViewTargetOffsetY - this.scrollViewOffsetY;
            float num2 = CLmathUtil.mapRange_clamp(Sce.PlayStation.Core.FMath.Abs(num), 0f, 100f, 15f * deltaTotalTime, 3f * deltaTotalTime);
            if (Sce.PlayStation.Core.FMath.Abs(num) > 1f)
            {
                this.scrollViewOffsetY += num2 * num;
                return;
            }
            this.scrollViewOffsetY = this.scrollViewTargetOffsetY;
        }
    }

    public void handleTouchBegan(float x, float y)
    {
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

    private bool CGRectContainsPoint(float[] rect, float x, float y)
    {
        return x >= rect[0] && y >= rect[1] && x <= rect[2] && y <= rect[3];
    }

    public void handleTouchEnded(float x, float y)
    {
        switch (this.frontEndPage)
        {
        case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
            float x2 = CLglobals.convertPixelsToGL(x);
            float y2 = CLglobals.convertPixelsToGL(y);
            if (this.loadHack)
            {
                return;
            }
            if (this.moving)
            {
                int num = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
                float num2 = this.pageToOffsetX(num);
                float num3 = Sce.PlayStation.Core.FMath.Abs(num2 - this.currentOffset);
                System.Console.WriteLine(this.thisTouchDist + " " + num3);
                if (this.thisTouchDist < 75f && num3 < 40f && num < 3)
                {
                    float num4 = CLglobals.getScreenWidth_gl() / 2f;
                    float num5 = num4 - this.levelSelect_totalWidth / 2f;
                    this.moving = false;
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            float num6 = num5 + (this.levelSelect_iconWidth + 0f) * (float)j;
                            float num7 = this.levelSelect_startY + (this.levelSelect_iconHeight + 0f) * (float)i;
                            int num8 = i * 8 + j;
                            if (x2 > num6 - 0f && y2 > num7 - 0f && x2 < num6 + this.levelSelect_iconWidth + 0f && y2 < num7 + this.levelSelect_iconHeight + 0f)
                            {
                                System.Console.WriteLine(string.Concat(new object[]
                                {
                                    "Select chapter ",
                                    num + 1,
                                    " level (",
                                    num8 + 1,
                                    ")"
                                }));
                                if (this.isUnlocked(num, num8))
                                {
                                    CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
                                    this.loadHack = true;
                                    this.game2FrontEndDelegate.game2FrontEndLevelSelectChosenChapter(num, num8);
                                    this.loadHack = false;
                                    return;
                                }
                            }
                        }
                    }
                }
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

    public void handleTouchCancelled(float x, float y)
    {
        this.handleTouchEnded(x, y);
    }

    private void startMultiPageMenuWithNumPages(int num, int startPage)
    {
        this.currentOffset = (this.targetOffset = this.pageToOffsetX(startPage));
        this.offsetChange = 0f;
        this.moving = false;
        this.numPages = num;
    }

    private void tickMultiPageMenu()
    {
        float deltaTotalTime = CLglobals.getDeltaTotalTime();
        float num = this.currentOffset;
        if (!this.moving && this.currentOffset != this.targetOffset)
        {
            float num2 = this.targetOffset - this.currentOffset;
            float num3 = CLmathUtil.mapRange_clamp(Sce.PlayStation.Core.FMath.Abs(num2), 0f, 100f, 15f * deltaTotalTime, 3f * deltaTotalTime);
            if (Sce.PlayStation.Core.FMath.Abs(num2) > 1f)
            {
                this.currentOffset += num3 * 60f * CLglobals.getDeltaTotalTime() * num2;
            }
            else
            {
                this.currentOffset = this.targetOffset;
            }
        }
        this.offsetChange = num - this.currentOffset;
    }

    private void multiPageMenuPrevButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        int num = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        this.targetOffset = this.pageToOffsetX((num > 0) ? (num - 1) : 0);
    }

    private void multiPageMenuNextButtonPressed()
    {
        CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0f);
        int num = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        this.targetOffset = this.pageToOffsetX((num < this.numPages - 1) ? (num + 1) : (this.numPages - 1));
    }

    private void multiPageMenuHandleTouchBegan(float x, float y)
    {
        float num = CLglobals.convertPixelsToGL(x);
        float num2 = CLglobals.convertPixelsToGL(y);
        this.moving = true;
        this.thisTouchDist = 0f;
        this.lastTouch_glX = num;
        this.lastTouch_glY = num2;
        this.lastDist[0] = this.lastDist[1] = this.lastDist[2] = this.lastDist[3] = 0f;
    }

    private void multiPageMenuHandleTouchMoved(float x, float y)
    {
        float num = CLglobals.convertPixelsToGL(x);
        float num2 = CLglobals.convertPixelsToGL(y);
        float num3 = this.lastTouch_glX - num;
        float num4 = this.lastTouch_glY - num2;
        this.thisTouchDist += Sce.PlayStation.Core.FMath.Sqrt(num3 * num3 + num4 * num4);
        if (this.currentOffset < 0f && num3 < 0f)
        {
            if (this.currentOffset > -200f)
            {
                num3 *= (200f + this.currentOffset) / 200f;
            }
            else
            {
                num3 = 0f;
            }
        }
        if (this.moving)
        {
            int num5 = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
            System.Console.WriteLine("Current page is {0}", num5);
            float num6 = this.pageToOffsetX(num5);
            float num7 = Sce.PlayStation.Core.FMath.Abs(num6 - this.currentOffset);
            if (this.thisTouchDist > 15f || num7 > 15f)
            {
                this.currentOffset += num3;
            }
        }
        this.lastDist[3] = this.lastDist[2];
        this.lastDist[2] = this.lastDist[1];
        this.lastDist[1] = this.lastDist[0];
        this.lastDist[0] = num3;
        this.lastTouch_glX = num;
        this.lastTouch_glY = num2;
    }

    private void multiPageMenuHandleTouchEnded(float x, float y)
    {
        float num = (this.lastDist[0] + this.lastDist[1] + this.lastDist[2] + this.lastDist[3]) / 4f;
        float num2 = 1f;
        int num3 = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
        if (this.moving)
        {
            int num4 = this.offsetXtoClosestPage(this.currentOffset, this.numPages);
            float num5 = this.pageToOffsetX(num4);
            float num6 = Sce.PlayStation.Core.FMath.Abs(num5 - this.currentOffset);
            System.Console.WriteLine("{0} {1}", this.thisTouchDist, num6);
            this.moving = false;
            this.targetOffset = this.currentOffset;
            if (num >= 0f)
            {
                while (num > 0f)
                {
                    this.targetOffset += num;
                    num -= num2;
                    int num7 = this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1);
                    if (num7 != num3)
                    {
                        this.targetOffset = this.pageToOffsetX(num7);
                        return;
                    }
                }
            }
            else
            {
                while (num < 0f)
                {
                    this.targetOffset += num;
                    num += num2;
                    int num8 = this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1);
                    if (num8 != num3)
                    {
                        this.targetOffset = this.pageToOffsetX(num8);
                        return;
                    }
                }
            }
            this.targetOffset = this.pageToOffsetX(this.offsetXtoClosestPage(this.targetOffset, this.numPages - 1));
        }
    }

    private void scrollViewHandleTouchBegan(float x, float y)
    {
        float num = CLglobals.convertPixelsToGL(x);
        float num2 = CLglobals.convertPixelsToGL(y);
        this.moving = true;
        this.thisTouchDist = 0f;
        this.lastTouch_glX = num;
        this.lastTouch_glY = num2;
        this.lastDist[0] = this.lastDist[1] = this.lastDist[2] = this.lastDist[3] = 0f;
    }

    private void scrollViewHandleTouchMoved(float x, float y)
    {
        float num = CLglobals.convertPixelsToGL(x);
        float num2 = CLglobals.convertPixelsToGL(y);
        float num3 = this.lastTouch_glX - num;
        float num4 = this.lastTouch_glY - num2;
        this.thisTouchDist += Sce.PlayStation.Core.FMath.Sqrt(num3 * num3 + num4 * num4);
        if (this.scrollViewOffsetY < -this.scrollViewHeight)
        {
            if (num4 > 0f)
            {
                num4 *= (200f + (this.scrollViewHeight + this.scrollViewOffsetY)) / 200f;
            }
        }
        else if (this.scrollViewOffsetY > 0f && num4 < 0f)
        {
            num4 *= (200f - this.scrollViewOffsetY) / 200f;
        }
        if (this.moving && this.thisTouchDist > 15f)
        {
            this.scrollViewOffsetY -= num4;
        }
        this.lastDist[3] = this.lastDist[2];
        this.lastDist[2] = this.lastDist[1];
        this.lastDist[1] = this.lastDist[0];
        this.lastDist[0] = num4;
        this.lastTouch_glX = num;
        this.lastTouch_glY = num2;
    }

    private void scrollViewHandleTouchEnded(float x, float y)
    {
        float num = (this.lastDist[0] + this.lastDist[1] + this.lastDist[2] + this.lastDist[3]) / 4f;
        float num2 = 1f;
        if (this.moving)
        {
            this.moving = false;
            this.scrollViewTargetOffsetY = this.scrollViewOffsetY;
            if (num >= 0f)
            {
                while (num > 0f)
                {
                    this.scrollViewTargetOffsetY -= num;
                    num -= num2;
                }
            }
            else
            {
                while (num < 0f)
                {
                    this.scrollViewTargetOffsetY -= num;
                    num += num2;
                }
            }
        }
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
