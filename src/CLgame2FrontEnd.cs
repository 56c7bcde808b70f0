/*
 * Runs the front-end menu as a set of pages, one active at a time, chosen by frontEndPage. start
 * loads the logo texture and opens a page, and end closes the page and releases that texture. In
 * between, the owner calls tick and render each frame, and each forwards to the matching per-page
 * method. Switching pages is done with endPage on the current page, then startPage on the new one,
 * because endPage only tears down whatever page frontEndPage names. The age field, reset by
 * startPage and advanced by tick, drives the rotating background stripes and the timed logo intro
 * of the main page.
 */
using System;

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public partial class CLgame2FrontEnd
{
	public void start(e_frontEndPage initialPage)
	{
		// The texture id is kept until end, which treats an id of 0 or less as nothing to release.
		twistPilotLogoTexID = CLtextureManager.loadAndRetainTexture("g2_front_end", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
		startPage(initialPage);
	}
	
	public void end()
	{
		endPage();
		
		// Releases only a positive id and then zeroes it, so a second call to end does not release
		// the texture again.
		if (twistPilotLogoTexID > 0)
		{
			CLtextureManager.releaseTexture(twistPilotLogoTexID);
			twistPilotLogoTexID = 0;
		}
	}

	/// <summary>
	/// Does not end the previous page. Callers such as the button handlers call endPage first;
	/// otherwise that page's UI elements would stay registered with CLuiManager. Resetting age
	/// restarts the age-timed effects, including the logo intro and the stripes' angle. An enum
	/// value without a case only sets the fields.
	/// </summary>
	public void startPage(e_frontEndPage newFrontEndPage)
	{
		frontEndPage = newFrontEndPage;
		age = 0.0f;
		numPages = 1;
		
		switch (frontEndPage)
		{
			case e_frontEndPage.FRONTENDPAGE_MAIN:
				startFrontEnd();
				break;
			case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
				startLevelSelect();
				break;
			case e_frontEndPage.FRONTENDPAGE_OPTIONS:
				startOptions();
				break;
			case e_frontEndPage.FRONTENDPAGE_PROFILE:
				startProfile();
				break;
			case e_frontEndPage.FRONTENDPAGE_CREDITS:
				startCredits();
				break;
			case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
				startTermsOfService();
				break;
			case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
				startPrivacyPolicy();
				break;
			case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
				startAchievements();
				break;
		}
	}
	
	/// <summary>
	/// Dispatches on the current frontEndPage, so it must run before startPage replaces that field.
	/// </summary>
	public void endPage()
	{
		switch (frontEndPage)
		{
			case e_frontEndPage.FRONTENDPAGE_MAIN:
				endFrontEnd();
				break;
			case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
				endLevelSelect();
				break;
			case e_frontEndPage.FRONTENDPAGE_OPTIONS:
				endOptions();
				break;
			case e_frontEndPage.FRONTENDPAGE_PROFILE:
				endProfile();
				break;
			case e_frontEndPage.FRONTENDPAGE_CREDITS:
				endCredits();
				break;
			case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
				endTermsOfService();
				break;
			case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
				endPrivacyPolicy();
				break;
			case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
				endAchievements();
				break;
		}
	}
	
	public void tick()
	{
		// age accumulates the frame delta. renderStripes reads it for rotation, and the main page
		// reads it for its intro timings.
		float deltaTime = CLglobals.getDeltaTotalTime();
		
		age += deltaTime;
		
		switch (frontEndPage)
		{
			case e_frontEndPage.FRONTENDPAGE_MAIN:
				tickFrontEnd();
				break;
			case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
				tickLevelSelect();
				break;
			case e_frontEndPage.FRONTENDPAGE_OPTIONS:
				tickOptions();
				break;
			case e_frontEndPage.FRONTENDPAGE_PROFILE:
				tickProfile();
				break;
			case e_frontEndPage.FRONTENDPAGE_CREDITS:
				tickCredits();
				break;
			case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
				tickTermsOfService();
				break;
			case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
				tickPrivacyPolicy();
				break;
			case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
				tickAchievements();
				break;
		}
	}
	
	/// <summary>
	/// Builds ten soft-edged wedges radiating from the screen centre in the save data's foreground
	/// colour, and draws them alpha-blended under the page content. Each wedge has 5 vertices (50
	/// in all) and 3 triangles (90 indices). The vertex order is outer edge, outer, centre, outer,
	/// outer edge.
	/// </summary>
	public void renderStripes()
	{
		float spokeCentX = ((float)CLglobals.getScreenWidth_gl())*0.5f;
		float spokeCentY = ((float)CLglobals.getScreenHeight_gl())*0.5f;
		
		float innerRadius = 0.0f;
		// 0.7 of the larger side keeps the outer vertices past the screen edges: on a 960x544
		// screen that is 672 units from the centre, against a half-diagonal of about 552.
		float outerRadius = System.Math.Max(CLglobals.getScreenWidth_gl(), CLglobals.getScreenHeight_gl()) * 0.7f;

		float innerSpeed = 0.5f;
		
		int i;
		
		// The colour is packed with red in the top byte, then green, then blue. The low byte is
		// not read, since each vertex sets its own alpha.
		uint col = CLgame2instance.game2saveData.getFrontEndForegroundColor();
		byte colR = (byte)((col >> 24) & 0xFF);
		byte colG = (byte)((col >> 16) & 0xFF);
		byte colB = (byte)((col >> 8) & 0xFF);
		
		for (i = 0; i < 10; i++)
		{
			// Wedge i owns vertices 5i..5i+4 and indices 9i..9i+8. Positions take 3 floats and
			// colours 4 bytes per vertex.
			int firstVertex = i*5;
			int firstIndex = i*3*3;
			
			// Three triangles that share edges in a strip: (0,1,2), (1,2,3), (2,3,4).
			indices[firstIndex++] = (ushort)(0 + firstVertex);
			indices[firstIndex++] = (ushort)(1 + firstVertex);
			indices[firstIndex++] = (ushort)(2 + firstVertex);
			indices[firstIndex++] = (ushort)(1 + firstVertex);
			indices[firstIndex++] = (ushort)(2 + firstVertex);
			indices[firstIndex++] = (ushort)(3 + firstVertex);
			indices[firstIndex++] = (ushort)(2 + firstVertex);
			indices[firstIndex++] = (ushort)(3 + firstVertex);
			indices[firstIndex++] = (ushort)(4 + firstVertex);
			
			float rad;
			
			// Wedges start 2π/10 apart, and the whole set turns at 0.5 rad per second. Since the
			// ten wedges are identical, the pattern looks the same again after 2π/10/0.5 ≈ 1.26 s.
			rad = ((float)age) * innerSpeed + ((float)i) * FMath.PI / 10 * 2.0f;
			spokePositions[firstVertex*3 + 0] = spokeCentX + outerRadius* FMath.Sin(rad);
			spokePositions[firstVertex*3 + 1] = spokeCentY - outerRadius * FMath.Cos(rad);
			spokePositions[firstVertex*3 + 2] = -5000.0f;
			spokeColors[firstVertex*4 + 0] = colR;
			spokeColors[firstVertex*4 + 1] = colG;
			spokeColors[firstVertex*4 + 2] = colB;
			// Alpha is 0 on the outermost corners and the centre, and 140 on the two inner outer
			// vertices, so each wedge fades out at its sides and towards the centre.
			spokeColors[firstVertex*4 + 3] = 0;
			firstVertex++;
			
			// The angular steps are 0.1, 0.4, 0.4 and 0.1 of π/10. A wedge therefore spans π/10,
			// half of its 2π/10 slot, leaving gaps of equal width, and the centre vertex sits
			// halfway across it.
			rad += FMath.PI * 2.0f / 10 / 2.0f * 0.1f;
			spokePositions[firstVertex*3 + 0] = spokeCentX + outerRadius * FMath.Sin(rad);
			spokePositions[firstVertex*3 + 1] = spokeCentY - outerRadius * FMath.Cos(rad);
			spokePositions[firstVertex*3 + 2] = -5000.0f;
			spokeColors[firstVertex*4 + 0] = colR;
			spokeColors[firstVertex*4 + 1] = colG;
			spokeColors[firstVertex*4 + 2] = colB;
			spokeColors[firstVertex*4 + 3] = (byte)( 140 );
			firstVertex++;
			
			rad += FMath.PI * 2.0f / 10 / 2.0f * 0.4f;
			// With innerRadius 0 this vertex is the centre point, whatever rad is.
			spokePositions[firstVertex*3 + 0] = spokeCentX + innerRadius* FMath.Sin(rad);
			spokePositions[firstVertex*3 + 1] = spokeCentY - innerRadius * FMath.Cos(rad);
			spokePositions[firstVertex*3 + 2] = -5000.0f;
			spokeColors[firstVertex*4 + 0] = colR;
			spokeColors[firstVertex*4 + 1] = colG;
			spokeColors[firstVertex*4 + 2] = colB;
			spokeColors[firstVertex*4 + 3] = 0;
			firstVertex++;
			
			rad += FMath.PI * 2.0f / 10 / 2.0f * 0.4f;
			spokePositions[firstVertex*3 + 0] = spokeCentX + outerRadius * FMath.Sin(rad);
			spokePositions[firstVertex*3 + 1] = spokeCentY - outerRadius * FMath.Cos(rad);
			spokePositions[firstVertex*3 + 2] = -5000.0f;
			spokeColors[firstVertex*4 + 0] = colR;
			spokeColors[firstVertex*4 + 1] = colG;
			spokeColors[firstVertex*4 + 2] = colB;
			spokeColors[firstVertex*4 + 3] = (byte)( 140 );
			firstVertex++;
			
			rad += FMath.PI * 2.0f / 10 / 2.0f * 0.1f;
			spokePositions[firstVertex*3 + 0] = spokeCentX + outerRadius * FMath.Sin(rad);
			spokePositions[firstVertex*3 + 1] = spokeCentY - outerRadius * FMath.Cos(rad);
			spokePositions[firstVertex*3 + 2] = -5000.0f;
			spokeColors[firstVertex*4 + 0] = colR;
			spokeColors[firstVertex*4 + 1] = colG;
			spokeColors[firstVertex*4 + 2] = colB;
			spokeColors[firstVertex*4 + 3] = 0;
		}
		
		
		// Streams 0 and 2 of the vertex buffer take positions and colours. Both arrays and the
		// index list are rebuilt and uploaded on every call.
		spokeVertices.SetVertices(0, spokePositions);
		spokeVertices.SetVertices(2, spokeColors);
		
		spokeVertices.SetIndices(indices);
		
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(CLgame2instance.game2OrthoCamera.getMatrix());

		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, spokeVertices);
		
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, numIndices);
	}
	
	public void render()
	{
		// Stripes are drawn first so the page drawn after them appears on top.
		renderStripes();
		
		switch (frontEndPage)
		{
			case e_frontEndPage.FRONTENDPAGE_MAIN:
				renderFrontEnd();
				break;
			case e_frontEndPage.FRONTENDPAGE_LEVELSELECT:
				renderLevelSelect();
				break;
			case e_frontEndPage.FRONTENDPAGE_OPTIONS:
				renderOptions();
				break;
			case e_frontEndPage.FRONTENDPAGE_PROFILE:
				renderProfile();
				break;
			case e_frontEndPage.FRONTENDPAGE_CREDITS:
				renderCredits();
				break;
			case e_frontEndPage.FRONTENDPAGE_TERMSOFSERVICE:
				renderTermsOfService();
				break;
			case e_frontEndPage.FRONTENDPAGE_PRIVACYPOLICY:
				renderPrivacyPolicy();
				break;
			case e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS:
				renderAchievements();
				break;
		}
	}
	
	////////////////// FrontEnd /////////////////

	void startFrontEnd()
	{
		float screenW = CLglobals.getScreenWidth_gl();
		float screenH = CLglobals.getScreenHeight_gl();
		float midX = screenW / 2.0f;
		
		string textureName = "g2_misc1";
		float textureWidth = 2048.0f;
		float textureHeight = 2048.0f;
		
		int i;
		
		// The logo buffer is textured with the id loaded in start, so start must have run first.
		// renderFrontEnd refills it every frame.
		logoPolyBuffer = new CLpolyBuffer_pos3fst2f(80, 120, twistPilotLogoTexID);
		for (i=0; i<10; i++)
		{
			// Odd letters start half a cycle ahead of even ones, so neighbours tilt opposite ways.
			// Each starts at 2π rad per second (one wobble per second) and not spinning.
			letterPhase[i] = ((i&1) != 0) ? (float)System.Math.PI : 0.0f;
			letterPhaseDelta[i] = 2.0f * (float)System.Math.PI;
			letterSpinning[i] = 0;
		}
		
		startLabel = new CLuiFancyText();
		startLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
		startLabel.setHandlePos(midX, screenH*0.68f);
		startLabel.setSize(screenW, 100.0f);
		// English text uses font6 in white with a wave movement, sized from 60 at screen height
		// 480 up to 80 at 800. Other languages use font1 in the save data's text colour without
		// movement. Italian and Spanish get a fixed 36; the rest get 36 to 48 by height.
		if (CLgame2strings.languageIsEnglish())
		{
			startLabel.setText(CLfontManager.font6, CLgame2strings.getString(e_stringNum.STRING_FE_TOUCH_ANYWHERE), 0xffffffff, CLmathUtil.mapRange_clamp(screenH, 480, 800, 60.0f, 80.0f));
			startLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
		}
		else
		{
			float fontSize;
			if( (CLgame2strings.getLanguage() == e_language.LANGUAGE_ITALIAN) || (CLgame2strings.getLanguage() == e_language.LANGUAGE_SPANISH) )
			{
				fontSize = 36.0f;
			}
			else
			{
				fontSize = CLmathUtil.mapRange_clamp(screenH, 480, 800, 36.0f, 48.0f);
			}
			startLabel.setText(CLfontManager.getFont1(fontSize), CLgame2strings.getString(e_stringNum.STRING_FE_TOUCH_ANYWHERE), CLgame2instance.game2saveData.getFrontEndTextColour(), fontSize);
			startLabel.getFancyTextInstance().startMovement(e_movementType.MOVEMENTTYPE_NONE, 0.0f, e_movementType.MOVEMENTTYPE_NONE);
		}
		CLuiManager.addElement(startLabel);
		
		copyrightLabel = new CLuiText();
		copyrightLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
		copyrightLabel.setHandlePos(midX, screenH - 30);
		copyrightLabel.setSize(screenW, 100.0f);
		copyrightLabel.setColor(CLgame2instance.game2saveData.getFrontEndTextColour());
		// A pixel width of exactly 320 gets the larger size of 25; any other width gets 18.
		float copyrightFontSize = ((CLglobals.getScreenWidth_pixels() == 320) ? 25 : 18);
		copyrightLabel.setText(CLfontManager.getFont1(copyrightFontSize), CLgame2strings.getString(e_stringNum.STRING_FE_COPYRIGHT), copyrightFontSize);
		CLuiManager.addElement(copyrightLabel);
		
		// The three buttons sit at 30%, 50% and 70% of the width, all at 82% of the height.
		float leftX = screenW*0.3f;
		float midX2 = screenW*0.5f;
		float rightX = screenW*0.7f;
		
		// Level select
		levelSelectButton = new CLuiButton();
		levelSelectButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
		levelSelectButton.setHandlePos(leftX, screenH*0.82f);
		// The square side is screenH/6.4 capped at 100: a height of 544 gives 85, and any height
		// of 640 or more gives 100.
		levelSelectButton.setSize(FMath.Min(100, screenH/6.4f), FMath.Min(100, screenH/6.4f));
		// Texture coordinates are 200 by 200 texel cells in the 2048 by 2048 atlas, divided down
		// to 0..1. The down state uses a neighbouring cell.
		levelSelectButton.setUpTexture(textureName, 200.0f/textureWidth, 1446.0f/textureHeight, 400.0f/textureWidth, 1646.0f/textureHeight);
		levelSelectButton.setDownTexture(textureName, 200.0f/textureWidth, 1244.0f/textureHeight, 400.0f/textureWidth, 1444.0f/textureHeight);
		levelSelectButton.addAction(new uiButtonAction(levelSelectButtonPressed));
		CLuiManager.addElement(levelSelectButton);
		
		// Achievements
		achievementsButton = new CLuiButton();
		achievementsButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
		achievementsButton.setHandlePos(midX2, screenH*0.82f);
		achievementsButton.setSize(FMath.Min(100, screenH/6.4f), FMath.Min(100, screenH/6.4f));
		achievementsButton.setUpTexture(textureName, 1600.0f/textureWidth, 1446.0f/textureHeight, 1800.0f/textureWidth, 1646.0f/textureHeight);
		achievementsButton.setDownTexture(textureName, 1800.0f/textureWidth, 1446.0f/textureHeight, 2000.0f/textureWidth, 1646.0f/textureHeight);
		achievementsButton.addAction(new uiButtonAction(achievementsButtonPressed));
		CLuiManager.addElement(achievementsButton);
		
		// Options
		optionsButton = new CLuiButton();
		optionsButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
		optionsButton.setHandlePos(rightX, screenH*0.82f);
		optionsButton.setSize(FMath.Min(100, screenH/6.4f), FMath.Min(100, screenH/6.4f));
		optionsButton.setUpTexture(textureName, 1000.0f/textureWidth, 1848.0f/textureHeight, 1200.0f/textureWidth, 2048.0f/textureHeight);
		optionsButton.setDownTexture(textureName, 1000.0f/textureWidth, 1648.0f/textureHeight, 1200.0f/textureWidth, 1848.0f/textureHeight);
		optionsButton.addAction(new uiButtonAction(optionsButtonPressed));
		CLuiManager.addElement(optionsButton);
		
		disableGameCenterButtons();
		
		// endFrontEnd does not reset playedOnce, so the logo sound plays only the first time this
		// instance opens the main page.
		if (!playedOnce)
		{
			CLaudioManager.playSound(e_soundNum.SOUND_G2_TWISTPILOT_LOGO, 0.0f);
			playedOnce = true;
		}
	}
	
	void endFrontEnd()
	{
		// Each element is removed from CLuiManager before it is freed. The field is then nulled so
		// a later startFrontEnd builds fresh elements.
		CLuiManager.removeElement(startLabel);
		startLabel.free();
		startLabel = null;
		
		CLuiManager.removeElement(copyrightLabel);
		copyrightLabel.free();
		copyrightLabel = null;
		
		CLuiManager.removeElement(levelSelectButton);
		levelSelectButton.free();
		levelSelectButton = null;
		
		CLuiManager.removeElement(optionsButton);
		optionsButton.free();
		optionsButton = null;
		
		CLuiManager.removeElement(achievementsButton);
		achievementsButton.free();
		achievementsButton = null;
		
		if (logoPolyBuffer != null)
			logoPolyBuffer = null;
	}
	
	void tickFrontEnd()
	{
		// Starts the camera shake on the single frame where age crosses 0.65 s: age before this
		// frame's delta is below it, and the current age is at or above it. With a delta of 0.033,
		// age 0.66 fires (previous 0.627) and age 0.693 does not (previous 0.66). Because
		// startPage resets age, the shake repeats each time the main page opens.
		float eventAge = 0.65f;
		if ((age - CLglobals.getDeltaTotalTime()) < (eventAge) && (age >= eventAge))
			CLgame2instance.game2OrthoCamera.beginShake(2.0f, 24.0f, 12.0f, 15.0f, 3.0f);
		
		disableGameCenterButtons();
	}
	
	void renderFrontEnd()
	{
		float screenW = CLglobals.getScreenWidth_gl();
		float screenH = CLglobals.getScreenHeight_gl();
		float centX = screenW / 2.0f;
		float centY = screenH / 2.0f;
		
		// The logo centre sits at 31% of the screen height.
		float screenAdjust = CLglobals.getScreenHeight_gl() * 0.31f;
		float logoX = centX, logoY = screenAdjust - 0.0f;
		// The mapping is unclamped, so heights outside 480..800 extrapolate. A height of 544 gives
		// 0.65 + 0.35 × 64/320 = 0.72.
		float scale = CLmathUtil.mapRange_noclamp(CLglobals.getScreenHeight_gl(), 480.0f, 800.0f, 0.65f, 1.0f);
		// Below age 0.7, the twist horizontal scale follows cos over π/2..π, mapping 0..-1 to 5
		// down to 0.6, so the letters shrink in from five times size. From 0.7 to 1.0, cos rises
		// from -1 to 0 and the factor grows back from 0.6 to 1, after which it stays at 1 times
		// scale.
		float scaleTwistX, scaleTwistY, scalePilotX, scalePilotY;
		
		// Scale first part of logo
		if (age < 0.7f)
			scaleTwistX = scale*CLmathUtil.mapRange_clamp(FMath.Cos(CLmathUtil.mapRange_clamp(age, 0.0f, 0.7f, FMath.PI/2.0f, FMath.PI)), -1.0f, 0.0f, 0.6f, 5.0f);
		else
			scaleTwistX = scale*CLmathUtil.mapRange_clamp(FMath.Cos(CLmathUtil.mapRange_clamp(age, 0.7f, 1.0f, FMath.PI, FMath.PI*3.0f/2.0f)), -1.0f, 0.0f, 0.6f, 1.0f);
		
		// The two vertical scales rise from 0 to 1 along a quarter sine, one between age 0.7 and
		// 1.2 and the other between 0.7 and 1.15. Both are 0 before 0.7.
		scaleTwistY = scale*CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_clamp(age, 0.7f, 1.2f, 0.0f, FMath.PI/2.0f)), 0.0f, 1.0f, 0.0f, 1.0f);
		scalePilotY = scale*CLmathUtil.mapRange_clamp(FMath.Sin(CLmathUtil.mapRange_clamp(age, 0.7f, 1.15f, 0.0f, FMath.PI/2.0f)), 0.0f, 1.0f, 0.0f, 1.0f);
		scalePilotX = scaleTwistY;

		// First part of logo
		float[] twistLetter	= {0.631835938f, 0.211914063f, 0.7734375f, 0.446289063f};
		// These arrays, like twistLetter, are texture rectangles (u0, v0, u1, v1) in 0..1 of the
		// logo texture.
		float[] wisLetter	= {0.783203125f, 0.211914063f, 0.977539063f, 0.384277344f};
		float[] tLetter1	= {0.46875f, 0.474609375f, 0.591796875f, 0.6767578125f};
		float[] iLetter		= {0.591796875f, 0.474609375f, 0.731445313f, 0.651855469f};
		float[] sLetter		= {0.731445313f, 0.474609375f, 0.854492188f, 0.6767578125f};

		// Second part of logo
		float[] pLetter		= {0.46875f, 0.0f, 0.631835938f, 0.256347656f};
		float[] iLetter2	= {0.631835938f, 0.0f, 0.73046875f, 0.187011719f};
		float[] lLetter		= {0.73046875f, 0.0f, 0.849609375f, 0.211914063f};
		float[] oLetter		= {0.594238281f, 0.6767578125f, 0.749023438f, 0.837402344f};
		float[] tLetter2	= {0.46875f, 0.256347656f, 0.605468750f, 0.4746093750f};
		float[] wLetter		= {0.854492188f, 0.474609375f, 0.925292969f, 0.625488281f};
		float[] aLetter		= {0.46875f, 0.6767578125f, 0.516601563f, 0.795898438f};

		int i;
		// Each of the ten letters has its own phase. A stationary letter tilts by sin(phase)
		// mapped to ±0.15 rad. A spinning letter remaps its phase from -π/2..3π/2 to -π/2..π/2, so
		// the sine eases once from -1 to 1. Its angle then goes from -0.15 to 0.15 plus one or two
		// full turns.
		for (i = 0; i < 10; i++)
		{
			// increment letter phase
			letterPhase[i] += letterPhaseDelta[i] * CLglobals.getDeltaTotalTime();
			
			// letterSpinning holds 0 when stationary; otherwise it holds the number of full turns
			// in the current spin.
			if (letterSpinning[i] != 0)	// Currently spinning...
			{
				if (letterPhase[i] > 3.0f*System.Math.PI/2.0f)
				{
					letterSpinning[i] = 0;
					// Ending a spin just past 3π/2 and subtracting π leaves the phase near π/2.
					// There the stationary sine is 1 and the angle is 0.15, which matches the
					// spin's end angle modulo 2π, so the letter does not jump.
					letterPhase[i] -= (float)System.Math.PI;
					letterPhaseDelta[i] = CLmathUtil.mapRange_clamp(CLglobals.randomFloat(), 0.0f, 1.0f, 3.0f * (float)System.Math.PI/2.0f, (2.0f* (float)System.Math.PI));
				}
			}
			else					// Currently stationary
			{
				// If we pass a certain point in the phase, randomly change the angular velocity of the letter
				if (letterPhase[i] > 3.0f*System.Math.PI/2.0f)
				{
					// One chance in eight to start a spin; of those, one in four spins twice
					// instead of once.
					if ((CLglobals.randomInt() & 7) == 0)
						letterSpinning[i] = ((CLglobals.randomInt() & 3) == 0) ? 2 : 1;
					
					// Wrapping by a full 2π brings the phase near -π/2, where both the stationary
					// and spinning angle are -0.15, so either choice starts without a jump. The
					// new speed is random between 3π/2 and 2π rad per second.
					letterPhase[i] -= 2.0f* (float)System.Math.PI;
					letterPhaseDelta[i] = CLmathUtil.mapRange_clamp(CLglobals.randomFloat(), 0.0f, 1.0f, 3.0f * (float)System.Math.PI/2.0f, (2.0f* (float)System.Math.PI));
				}
			}

			// Calc angle
			if (letterSpinning[i] == 0)
				angleRad[i] = CLmathUtil.mapRange_clamp(FMath.Sin(letterPhase[i]), -1.0f, 1.0f, -0.15f, 0.15f);
			else
				angleRad[i] = CLmathUtil.mapRange_clamp(FMath.Sin( CLmathUtil.mapRange_clamp(letterPhase[i], -FMath.PI/2.0f, 3.0f*FMath.PI/2.0f, -FMath.PI/2.0f, FMath.PI/2.0f) ), -1.0f, 1.0f, -0.15f, 0.15f + letterSpinning[i] * 2.0f * (float)System.Math.PI);
		}

		// The buffer is emptied and refilled with every letter each frame, then built and drawn
		// with the orthographic camera matrix.
		logoPolyBuffer.reset();
		float s;
		float[] uv;
		// The ten decorative copies of wLetter and aLetter around the logo appear only from age
		// 0.9, growing with scalePilotX or scalePilotY. They are queued before the main letters.
		if (age >= 0.9f)
		{
			float posX, posY, w, h;
			
			// Pilot letters which coming in on edges of screen
			s = scalePilotX;
			uv = wLetter;
			// Offsets are multiplied by the same scale as the size, so the layout grows about the
			// logo centre. Width and height are half the texel size times the scale: wLetter spans
			// 0.0708 of 2048, about 145 texels, so at scale 1 it is about 72.5 wide. The corner
			// passed is the centre minus half the size, and some wLetter copies shrink to 0.8 of
			// that.
			posX = logoX - 270.0f * s;
			posY = logoY + 170.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w * 0.8f, h * 0.8f, FMath.PI/2.0f - 0.5f, uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotX;
			uv = aLetter;
			posX = logoX - 280.0f * s;
			posY = logoY + 30.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, -FMath.PI/2.0f, uv[0], uv[1], uv[2], uv[3]);
			
			
			s = scalePilotY;
			uv = wLetter;
			posX = logoX - 270.0f * s;
			posY = logoY - 120.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w * 0.8f, h * 0.8f, FMath.PI/2.0f + 0.5f, uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotY;
			uv = aLetter;
			posX = logoX - 70.0f * s;
			posY = logoY - 180.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, 0.3f, uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotX;
			uv = wLetter;
			posX = logoX + 120.0f * s;
			posY = logoY - 160.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w * 0.8f, h * 0.8f, FMath.PI - 0.1f, uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotX;
			uv = aLetter;
			posX = logoX + 280.0f * s;
			posY = logoY - 130.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, FMath.PI/2.0f - 0.5f, uv[0], uv[1], uv[2], uv[3]);

			
			s = scalePilotY;
			uv = wLetter;
			posX = logoX + 260.0f * s;
			posY = logoY + 30.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, -FMath.PI/2.0f , uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotY;
			uv = aLetter;
			posX = logoX + 240.0f * s;
			posY = logoY + 180.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, FMath.PI/2.0f + 0.6f, uv[0], uv[1], uv[2], uv[3]);

			
			s = scalePilotX;
			uv = wLetter;
			posX = logoX + 90.0f * s;
			posY = logoY + 180.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, -0.2f, uv[0], uv[1], uv[2], uv[3]);
			
			s = scalePilotY;
			uv = aLetter;
			posX = logoX - 90.0f * s;
			posY = logoY + 180.0f * s;
			w = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
			h = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
			CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX - w/2, posY - h/2, w, h, FMath.PI + 0.4f, uv[0], uv[1], uv[2], uv[3]);
		}
		
		float posX2, posY2, w2, h2;
		
		// Twist letters
		s = scaleTwistX;
		// All ten main letters use scaleTwistX for size and offset. Each takes its own angleRad
		// entry, from 0 for twistLetter to 9 for tLetter2.
		uv = wisLetter;
		posX2 = logoX - 80.0f * s;
		posY2 = logoY - 80.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[1], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = iLetter;
		posX2 = logoX + 100.0f * s;
		posY2 = logoY - 80.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[3], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = twistLetter;
		posX2 = logoX - 200.0f * s;
		posY2 = logoY - 100.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[0], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = tLetter1;
		posX2 = logoX + 40.0f * s;
		posY2 = logoY - 80.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[2], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = sLetter;
		posX2 = logoX + 190.0f * s;
		posY2 = logoY - 80.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[4], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = iLetter2;
		posX2 = logoX - 80.0f * s;
		posY2 = logoY + 110.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[6], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = lLetter;
		posX2 = logoX - 10.0f * s;
		posY2 = logoY + 80.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[7], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = oLetter;
		posX2 = logoX + 70.0f * s;
		posY2 = logoY + 100.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[8], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = tLetter2;
		posX2 = logoX + 170.0f * s;
		posY2 = logoY + 100.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[9], uv[0], uv[1], uv[2], uv[3]);

		s = scaleTwistX;
		uv = pLetter;
		posX2 = logoX - 170.0f * s;
		posY2 = logoY + 100.0f * s;
		w2 = (uv[2] - uv[0]) * 2048.0f * 0.5f * s;
		h2 = (uv[3] - uv[1]) * 2048.0f * 0.5f * s;
		CLrenderFunctions.queueRotatedTextureRectangle(logoPolyBuffer, posX2 - w2/2, posY2 - h2/2, w2, h2, angleRad[5], uv[0], uv[1], uv[2], uv[3]);

		
		logoPolyBuffer.prepareForRender();
		logoPolyBuffer.render(CLgame2instance.game2OrthoCamera.getMatrix());
	}
	
	
	/// <summary>
	/// Plays the select sound, then hands control to the owner's delegate.
	/// </summary>
	void startGameButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
		
		game2FrontEndDelegate.game2FrontEndStartButtonPressed();
	}

	void levelSelectButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
		
		// The handler ends the current page first, which removes this page's buttons, then starts
		// the new one.
		endPage();
		startPage(e_frontEndPage.FRONTENDPAGE_LEVELSELECT);
	}

	void optionsButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
		
		endPage();
		startPage(e_frontEndPage.FRONTENDPAGE_OPTIONS);
	}

	void achievementsButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
		
		endPage();
		startPage(e_frontEndPage.FRONTENDPAGE_ACHIEVEMENTS);
		// This is set only after startAchievements has run, so that method still sees the earlier
		// value of the field.
		achievementsPreviousMenu = e_frontEndPage.FRONTENDPAGE_MAIN;
	}

	void storeButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
		
		endPage();
	}

	void twitterButtonPressed()
	{
		CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0.0f);
	}
	
	void disableGameCenterButtons()
	{
	}
	
	void enableGameCenterButtons()
	{
	}
	
	/// <summary>
	/// Rounds a horizontal offset to the nearest page, one screen width per page, clamped to
	/// 0..maxPages inclusive. With a width of 960, an offset of 500 gives (500+480)/960 ≈ 1.02,
	/// which is page 1; 400 gives 0.92, which is page 0. Negative results truncate toward zero and
	/// are then clamped to 0.
	/// </summary>
	int offsetXtoClosestPage(float angleRad, int maxPages)
	{
		float screenW = CLglobals.getScreenWidth_gl();
		int page = (int)((angleRad + screenW/2.0f) / screenW);

		page = System.Math.Max(0, page);
		page = System.Math.Min(maxPages, page);
		
		return page;
	}
	
	/// <summary>
	/// Inverse of offsetXtoClosestPage: page 2 on a 960-wide screen is offset 1920.
	/// </summary>
	float pageToOffsetX(int page)
	{
		float screenW = CLglobals.getScreenWidth_gl();
		return (((float)page) * screenW);
	}
	
	/// <summary>
	/// English titles use 95. Other languages scale from 60 at height 480 to 95 at 800, clamped.
	/// </summary>
	static float getPageTitleFontSize()
	{
		if (CLgame2strings.languageIsEnglish())
			return 95;
		else
			return CLmathUtil.mapRange_clamp(CLglobals.getScreenHeight_gl(), 480.0f, 800.0f, 60.0f, 95.0f);
	}
	
	/// <summary>
	/// Packed colour for page titles: white for English, a fixed other colour otherwise.
	/// </summary>
	static uint getPageTitleFontColour()
	{
		if (CLgame2strings.languageIsEnglish())
			return 0xffffffff;
		else
			return 0x7e00a8ff;
	}
}
