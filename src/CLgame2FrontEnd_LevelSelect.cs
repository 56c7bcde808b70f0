/*
 * Builds, lays out, draws and tears down the chapter level-select screen of the front end.
 * startLevelSelect creates the title label and the back, previous and next buttons, and starts a
 * four-page horizontal menu. It then retains the atlas textures, allocates one icon buffer and two
 * text buffers per page, and calls createLevelSelect. That method fills every page's buffers from
 * save data: the chapter title, a grid of level icons with stars and numbers, a stars-needed
 * notice over locked rows, and chapter totals. renderLevelSelect draws the pages near the current
 * scroll offset, tickLevelSelect advances the shared multi-page menu, and endLevelSelect
 * unregisters the UI elements, releases the textures and drops the buffers.
 */
using System;
using Sce.PlayStation.Core;

public partial class CLgame2FrontEnd {
	/// <summary>
	/// The order of steps matters. createLevelSelect, called last, lays out from the label's bottom
	/// edge and the next button's width, and it fills the poly buffer arrays, so all of these must
	/// exist before it runs.
	/// </summary>
	private void startLevelSelect() {
		float screenWidth 				= CLglobals.getScreenWidth_gl ();
		float screenHeight				= CLglobals.getScreenHeight_gl ();

		float widthMid					= screenWidth / 2;

		string guiTexturesName			= "g2_misc1";
		float texWidth					= 2048;
		float texHeight					= 2048;

		selectLevelLabel				= new CLuiFancyText ();
		// The label is anchored by its top-middle point, so setHandlePos puts that point at the
		// horizontal centre of the screen, 10 units below the top edge.
		selectLevelLabel.setHandle (CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_TOP);
		selectLevelLabel.setHandlePos (widthMid, 10);
		selectLevelLabel.setSize (screenWidth, CLmathUtil.mapRange_clamp (screenHeight, 480, 800, 60, 90));

		// English uses font6 in white with a wiggle movement. Other languages use the page-title
		// font size and colour with no movement, and the size is scaled down for French (x0.75)
		// and Spanish (x0.95).
		if (CLgame2strings.languageIsEnglish ()) {
			selectLevelLabel.setText (CLfontManager.font6, CLgame2strings.getString (e_stringNum.STRING_FE_SELECT_LEVEL), 0xffffffff, CLmathUtil.mapRange_clamp (screenHeight, 480, 800, 95, 142));
			selectLevelLabel.getFancyTextInstance ().startMovement (e_movementType.MOVEMENTTYPE_WIGGLE, 0, e_movementType.MOVEMENTTYPE_NONE);
		} else {
			float textSize					= getPageTitleFontSize ();
			if (CLgame2strings.getLanguage () == e_language.LANGUAGE_FRENCH)	textSize *= 0.75f;
			else if (CLgame2strings.getLanguage () == e_language.LANGUAGE_SPANISH)	textSize *= 0.95f;
			selectLevelLabel.setText (CLfontManager.getFont1 (textSize), CLgame2strings.getString (e_stringNum.STRING_FE_SELECT_LEVEL), getPageTitleFontColour (), 50);
			selectLevelLabel.getFancyTextInstance ().startMovement (e_movementType.MOVEMENTTYPE_NONE, 0, e_movementType.MOVEMENTTYPE_NONE);
		}
		CLuiManager.addElement (selectLevelLabel);

		backButton						= new CLuiButton ();
		backButton.setHandle (CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
		backButton.setHandlePos (10, 10);
		// The back button is square: one 6.4th of the screen height, capped at 100. A 480-high
		// screen gives 75, and an 800-high screen would give 125, which is capped to 100.
		backButton.setSize (FMath.Min (100, screenHeight / 6.4f), FMath.Min (100, screenHeight / 6.4f));
		// Texture coordinates are pixel rectangles in the 2048 by 2048 g2_misc1 sheet, divided by
		// the sheet size to give values from 0 to 1. The up state is the 200-pixel square at
		// 600,1848, and the down state is the square directly above it.
		backButton.setUpTexture (guiTexturesName, 600 / texWidth, 1848 / texHeight, 800 / texWidth, 2048 / texHeight);
		backButton.setDownTexture (guiTexturesName, 600 / texWidth, 1648 / texHeight, 800 / texWidth, 1848 / texHeight);
		backButton.addAction (new uiButtonAction (backButtonPressed));
		CLuiManager.addElement (backButton);

		prevChapterButton				= new CLuiButton ();
		prevChapterButton.setHandle (CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_MID);
		prevChapterButton.setHandlePos (10, screenHeight * 0.55f);
		prevChapterButton.setSize (41.5f, 50);
		// The previous and next buttons use the same rectangle for both up and down, so pressing
		// them shows no separate image. Each rectangle is 83 by 100 pixels in the sheet and is
		// drawn at half that size.
		prevChapterButton.setUpTexture (guiTexturesName, 808 / texWidth, 1243 / texHeight, 891 / texWidth, 1343 / texHeight);
		prevChapterButton.setDownTexture (guiTexturesName, 808 / texWidth, 1243 / texHeight, 891 / texWidth, 1343 / texHeight);
		prevChapterButton.addAction (new uiButtonAction (multiPageMenuPrevButtonPressed));
		CLuiManager.addElement (prevChapterButton);

		nextChapterButton				= new CLuiButton ();
		nextChapterButton.setHandle (CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_MID);
		nextChapterButton.setHandlePos (screenWidth - 10, screenHeight * 0.55f);
		nextChapterButton.setSize (41.5f, 50);
		nextChapterButton.setUpTexture (guiTexturesName, 808 / texWidth, 1344 / texHeight, 891 / texWidth, 1444 / texHeight);
		nextChapterButton.setDownTexture (guiTexturesName, 808 / texWidth, 1344 / texHeight, 891 / texWidth, 1444 / texHeight);
		nextChapterButton.addAction (new uiButtonAction (multiPageMenuNextButtonPressed));
		CLuiManager.addElement (nextChapterButton);

		// Starts the four-page scrolling menu on the saved current chapter. The same page count
		// sizes the buffer arrays below and the loops in createLevelSelect, endLevelSelect and
		// renderLevelSelect, so all of them must change together.
		startMultiPageMenuWithNumPages (4, CLgame2instance.game2currentChapter);

		// setup appearances and texture
		guiTexturesName					= "g2_misc1";
		texWidth						= 2048;
		texHeight						= 2048;
		// The unlocked icon's bottom edge is written as 1468 + 100, so it spans 1312 to 1568: a
		// 256-pixel square, like the locked icon below. Each ID returned by loadAndRetainTexture
		// is kept so that endLevelSelect can release it.
		levelUnlockedAppearanceDef.setTextureDetails (guiTexturesName, 1202 / texWidth, 1312 / texHeight, 1458 / texWidth, 1468 / texHeight + 100 / texHeight);
		levelUnlockedTexID = CLtextureManager.loadAndRetainTexture (levelUnlockedAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		levelLockedAppearanceDef.setTextureDetails (guiTexturesName, 1202 / texWidth, 1054 / texHeight, 1458 / texWidth, 1310 / texHeight);
		levelLockedTexID = CLtextureManager.loadAndRetainTexture (levelLockedAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		// The star images are 64-pixel squares. The off and on stars sit side by side, and the
		// platinum star lies directly below the off star.
		starOffAppearanceDef.setTextureDetails (guiTexturesName, 1792 / texWidth, 540 / texHeight, 1856 / texWidth, 540 / texHeight + 64 / texHeight);
		starOffTexID = CLtextureManager.loadAndRetainTexture (starOffAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		starOnAppearanceDef.setTextureDetails (guiTexturesName, 1856 / texWidth, 540 / texHeight, 1920 / texWidth, 540 / texHeight + 64 / texHeight);
		starOnTexID = CLtextureManager.loadAndRetainTexture (starOnAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		platinumStarOnAppearanceDef.setTextureDetails (guiTexturesName, 1792 / texWidth, 604 / texHeight, 1856 / texWidth, 604 / texHeight + 64 / texHeight);
		platinumStarOnTexID = CLtextureManager.loadAndRetainTexture (platinumStarOnAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		// The three chapter-total icons are 128-pixel squares.
		totalStarsAppearanceDef.setTextureDetails (guiTexturesName, 1918 / texWidth, 1026 / texHeight, 2046 / texWidth, 1026 / texHeight + 128 / texHeight);
		totalStarsTexID = CLtextureManager.loadAndRetainTexture (totalStarsAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		totalPlatinumStarsAppearanceDef.setTextureDetails (guiTexturesName, 1918 / texWidth, 1156 / texHeight, 2046 / texWidth, 1156 / texHeight + 128 / texHeight);
		totalPlatinumStarsTexID = CLtextureManager.loadAndRetainTexture (totalPlatinumStarsAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		totalTimeAppearanceDef.setTextureDetails (guiTexturesName, 1920 / texWidth, 768 / texHeight, 2048 / texWidth, 768 / texHeight + 128 / texHeight);
		totalTimeTexID = CLtextureManager.loadAndRetainTexture (totalTimeAppearanceDef.getTextureFilename (), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

		// init polybuffers
		chapterPolyBuffers				= new CLpolyBuffer_pos3fst2fcol4ub[4];
		chapterText1PolyBuffers			= new CLpolyBuffer_pos3fst2fcol4ub[4];
		chapterText2PolyBuffers			= new CLpolyBuffer_pos3fst2fcol4ub[4];
		
		// Each of the four pages gets three buffers. The icon buffer is bound to the unlocked icon
		// texture, since every appearance def above points into the same g2_misc1 sheet. One text
		// buffer uses font6's texture for English text, and the other uses the size-40 font1
		// texture for other languages.
		for (int j = 0; j < 4; j++) {
			chapterPolyBuffers[j]		= new CLpolyBuffer_pos3fst2fcol4ub (maxVertices, maxIndices, levelUnlockedTexID);
			chapterText1PolyBuffers[j]	= new CLpolyBuffer_pos3fst2fcol4ub (maxVertices_text, maxIndices_text, CLfontManager.font6.getTexID ());
			chapterText2PolyBuffers[j]	= new CLpolyBuffer_pos3fst2fcol4ub (maxVertices_text, maxIndices_text, CLfontManager.getFont1 (40).getTexID ());
		}

		// Fills all four pages; renderLevelSelect only draws what this call puts in the buffers.
		createLevelSelect ();
	}

	/// <summary>
	/// Each UI element is unregistered from CLuiManager before free() is called, and then its field
	/// is cleared.
	/// </summary>
	private void endLevelSelect() {
		CLuiManager.removeElement (selectLevelLabel);
		selectLevelLabel.free ();
		selectLevelLabel				= null;

		CLuiManager.removeElement (backButton);
		backButton.free ();
		backButton						= null;

		CLuiManager.removeElement (prevChapterButton);
		prevChapterButton.free ();
		prevChapterButton				= null;

		CLuiManager.removeElement (nextChapterButton);
		nextChapterButton.free ();
		nextChapterButton				= null;

		// release textures
		if (levelUnlockedTexID > 0) {
			// An ID of 0 means no texture is held. Setting the ID back to 0 after releasing it
			// stops the same retained reference from being released a second time.
			CLtextureManager.releaseTexture (levelUnlockedTexID);
			levelUnlockedTexID			= 0;
		}
		if (levelLockedTexID > 0) {
			CLtextureManager.releaseTexture (levelLockedTexID);
			levelLockedTexID			= 0;
		}
		if (starOffTexID > 0) {
			CLtextureManager.releaseTexture (starOffTexID);
			starOffTexID				= 0;
		}
		if (starOnTexID > 0) {
			CLtextureManager.releaseTexture (starOnTexID);
			starOnTexID					= 0;
		}
		if (platinumStarOnTexID > 0) {
			CLtextureManager.releaseTexture (platinumStarOnTexID);
			platinumStarOnTexID			= 0;
		}
		if (totalStarsTexID > 0) {
			CLtextureManager.releaseTexture (totalStarsTexID);
			totalStarsTexID				= 0;
		}
		if (totalPlatinumStarsTexID > 0) {
			CLtextureManager.releaseTexture (totalPlatinumStarsTexID);
			totalPlatinumStarsTexID		= 0;
		}
		if (totalTimeTexID > 0) {
			CLtextureManager.releaseTexture (totalTimeTexID);
			totalTimeTexID				= 0;
		}
		
		// The buffers are only dropped here; startLevelSelect re-creates the arrays the next time
		// it runs.
		for (int j = 0; j < 4; j++) {
			chapterPolyBuffers[j]		= null;
			chapterText1PolyBuffers[j]	= null;
			chapterText2PolyBuffers[j]	= null;
		}
		chapterPolyBuffers				= null;
		chapterText1PolyBuffers			= null;
		chapterText2PolyBuffers			= null;
	}

	/// <summary>
	/// Per-frame update. Swiping and paging are handled entirely by the shared multi-page menu.
	/// </summary>
	private void tickLevelSelect() {
		tickMultiPageMenu ();
	}
	
	/// <summary>
	/// Unlock state comes straight from the save data.
	/// </summary>
	private bool isUnlocked(int chapterNum, int levelNum) {
		return CLgame2instance.game2saveData.isLevelUnlocked (chapterNum, levelNum);
	}
	
	/// <summary>
	/// The count can exceed 3 for platinum levels; callers cap or test it as needed.
	/// </summary>
	private int numStars(int chapterNum, int levelNum) {
		return CLgame2instance.game2saveData.getNumStars (chapterNum, levelNum);
	}
	
	/// <summary>
	/// A level's best time counts only once the level has at least three stars. Below that it
	/// contributes 0, so the chapter total time in createLevelSelect sums just those levels.
	/// </summary>
	private float levelTime(int chapterNum, int levelNum) {
		return CLgame2instance.game2saveData.getNumStars (chapterNum, levelNum) < 3 ? 0 : CLgame2instance.game2saveData.getBestTime (chapterNum, levelNum);
	}

	/// <summary>
	/// Writes the contents of all four pages into their buffers in world space, with page i
	/// starting at x = i times the screen width. renderLevelSelect scrolls the pages by translating
	/// everything by currentOffset.
	/// </summary>
	private void createLevelSelect() {
		float screenWidth 				= CLglobals.getScreenWidth_gl ();
		float screenHeight				= CLglobals.getScreenHeight_gl ();

		float titleBottom				= selectLevelLabel.getBottom ();
		float titleTextSize				= CLmathUtil.mapRange_clamp (screenHeight, 480, 800, 71.100006f, 106.649994f);
		float titleMargin				= CLmathUtil.mapRange_clamp (screenHeight, 480, 800, 50, 70);
		uint titleColour				= (CLgame2strings.languageIsEnglish () ? 0xffff80ff : CLgame2instance.game2saveData.getFrontEndLevelSelectLabelColour ());
		// The grid may use the width left after reserving one chevron-button width on each side.
		// Its height is what lies between the title margin and the bottom 94 units, and that
		// bottom strip holds the stats row drawn from screenHeight - 74 to screenHeight - 10.
		float totalAvailableWidth		= screenWidth - 2 * (nextChapterButton.getWidth () + 0);
		float totalAvailableHeight		= screenHeight - titleBottom - titleMargin - 94;
		// Adding one gap before dividing makes n icons and n - 1 gaps fill the space exactly. With
		// 880 units, 8 columns and a gap of 10: (880 + 10) / 8 - 10 = 101.25, and 8 * 101.25 + 7 *
		// 10 = 880.
		float maxIconWidth				= (totalAvailableWidth + levelSelect_gapX) / levelSelect_numLevelsPerRow - levelSelect_gapX;		// 8 is the num columns of icons
		float maxIconHeight				= (totalAvailableHeight + levelSelect_gapY) / levelSelect_numRows - levelSelect_gapY;		// 3 is the num rows of icons
		// Icons are square, so the smaller of the two limits wins. The grid is then centred
		// horizontally on each page by startX.
		levelSelect_iconWidth			= levelSelect_iconHeight = FMath.Min (maxIconWidth, maxIconHeight);
		levelSelect_totalWidth			= levelSelect_numLevelsPerRow * (levelSelect_iconWidth + levelSelect_gapX) - levelSelect_gapX;
		levelSelect_totalHeight			= levelSelect_numRows * (levelSelect_iconHeight + levelSelect_gapY) - levelSelect_gapY;
		levelSelect_startY				= titleBottom + titleMargin;

		// create the 8x3 level icons
		for (int i = 0; i < 4; i++) {
			CLpolyBuffer_pos3fst2fcol4ub		iconsPolyBuffer	= chapterPolyBuffers[i];
			CLpolyBuffer_pos3fst2fcol4ub		text1PolyBuffer	= chapterText1PolyBuffers[i];
			CLpolyBuffer_pos3fst2fcol4ub		text2PolyBuffer	= chapterText2PolyBuffers[i];

			float screenSizeX				= CLglobals.getScreenWidth_gl ();
			// For page 1 on a 960-wide screen, pageMidX is 960 + 480 = 1440.
			float pageMidX					= i * screenSizeX + CLglobals.getScreenWidth_gl () / 2;
			float startX					= pageMidX - (levelSelect_totalWidth / 2);

			// The buffers are reset before refilling, so geometry from an earlier fill is not
			// kept.
			iconsPolyBuffer.reset ();
			text1PolyBuffer.reset ();
			text2PolyBuffer.reset ();

			// Pages beyond the last real chapter show only the more-coming-soon text.
			if (i < CLgame2constants.NUM_CHAPTERS_G2) {
				int totalStars				= 0;
				int numPlatinum				= 0;
				float totalTime				= 0;
				// For each level, a count above 3 adds 3 to totalStars and marks one platinum
				// level. A count of zero or below adds nothing.
				for (int j = 0; j < NUM_PROFILE_STATS; j++) {
					int ns					= numStars (i, j);
					totalStars				+= (ns > 0 ? System.Math.Min (3, ns) : 0);
					numPlatinum				+= (ns > 3 ? 1 : 0);
					totalTime				+= levelTime (i, j);
				}
				// Platinum mode for this chapter needs 72 capped stars, the same figure shown as
				// the maximum in the stats row below.
				bool isPlatinum				= totalStars >= 72;
				string buffer				= String.Format (CLgame2strings.getString (e_stringNum.STRING_FE_CHAPTER), (i + 1), (isPlatinum ? CLgame2strings.getString (e_stringNum.STRING_FE_PLATINUM_MODE) : ""));
				if (CLgame2strings.languageIsEnglish ()) {
					CLfontManager.font6.addUnformattedTextToPolyBuffer (text1PolyBuffer, buffer, titleTextSize, pageMidX, titleBottom, titleColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
				} else {
					// Resetting the size to 55 on every page stops the per-language shrink for the
					// longer platinum title from compounding from one chapter to the next.
					titleTextSize				= 55;
					if (isPlatinum) {
						if (CLgame2strings.getLanguage () == e_language.LANGUAGE_FRENCH)	titleTextSize *= 0.88f;
						else if (CLgame2strings.getLanguage () == e_language.LANGUAGE_ITALIAN)	titleTextSize *= 0.75f;
						else if (CLgame2strings.getLanguage () == e_language.LANGUAGE_GERMAN)	titleTextSize *= 0.9f;
						else if (CLgame2strings.getLanguage () == e_language.LANGUAGE_SPANISH)	titleTextSize *= 0.88f;
					}
					CLfontManager.getFont1 (titleTextSize).addUnformattedTextToPolyBuffer (text2PolyBuffer, buffer, titleTextSize, pageMidX, titleBottom, titleColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED);
				}

				// start plotting icons at top-left
				int row						= 0;
				for (; row < levelSelect_numRows; row++) {							// 3 rows of icons
					float top				= levelSelect_startY + (levelSelect_iconHeight + levelSelect_gapY) * row;

					int col					= 0;
					for (; col < levelSelect_numLevelsPerRow; col++) {						// 8 cols of icons
						float left			= startX + (levelSelect_iconWidth + levelSelect_gapX) * col;

						// Levels are numbered row by row. With 8 per row, row 1 column 2 is level
						// 10, which is displayed as 11.
						int levelNum				= row * levelSelect_numLevelsPerRow + col;
						bool unlocked		= isUnlocked (i, levelNum);
						int groupNum		= CLgame2instance.game2saveData.levelGetGroupNum (i, levelNum);
						int levelStars		= numStars (i, levelNum);
						if (levelStars > 3 && !isPlatinum) {			// don't allow >3 stars unless platinum mode unlocked
							levelStars		= 3;
						}
						CLgame2appearanceDef appearanceDef	= unlocked ? levelUnlockedAppearanceDef : levelLockedAppearanceDef;

						float x0			= left;
						float y0			= top;
						float x1			= x0 + levelSelect_iconWidth;
						float y1			= y0 + levelSelect_iconHeight;
						// Locked levels whose group is above 0 get the dim tint. A locked level in
						// group 0 is drawn in the default colour.
						if (!unlocked && groupNum > 0) {
							iconsPolyBuffer.addQuad (x0, y0, x1, y1, appearanceDef.getS1 (), appearanceDef.getT1 (), appearanceDef.getS2 (), appearanceDef.getT2 (), 0xffffff55);	// dim preview levels
						} else {
							iconsPolyBuffer.addQuad (x0, y0, x1, y1, appearanceDef.getS1 (), appearanceDef.getT1 (), appearanceDef.getS2 (), appearanceDef.getT2 (), 0xffffffff);	// default levels
						}

						// add stars showing how many were collected
						if (unlocked && levelStars >= 0) {
							// 1st star
							appearanceDef	= (levelStars > 3 ? platinumStarOnAppearanceDef : (levelStars >= 1 ? starOnAppearanceDef : starOffAppearanceDef));
							// The three 40-unit stars have left edges at the icon's centre -50,
							// -20 and +10. Neighbours overlap by 10, and the middle star is
							// centred on the icon. They start 32 units above the icon's bottom, so
							// they overhang it by 8. When levelStars is above 3, all three use the
							// platinum image.
							x0				= (left + (levelSelect_iconWidth / 2) - 30 - 20);
							y0				= top + levelSelect_iconHeight - 32;
							x1				= x0 + 40;
							y1				= y0 + 40;
							iconsPolyBuffer.addQuad (x0, y0, x1, y1, appearanceDef.getS1 (), appearanceDef.getT1 (), appearanceDef.getS2 (), appearanceDef.getT2 (), 0xffffffff);

							// 2nd star
							appearanceDef	= (levelStars > 3 ? platinumStarOnAppearanceDef : (levelStars >= 2 ? starOnAppearanceDef : starOffAppearanceDef));
							x0				= (left + (levelSelect_iconWidth / 2) - 20);
							y0				= top + levelSelect_iconHeight - 32;
							x1				= x0 + 40;
							y1				= y0 + 40;
							iconsPolyBuffer.addQuad (x0, y0, x1, y1, appearanceDef.getS1 (), appearanceDef.getT1 (), appearanceDef.getS2 (), appearanceDef.getT2 (), 0xffffffff);

							// 3rd star
							appearanceDef	= (levelStars > 3 ? platinumStarOnAppearanceDef : (levelStars >= 3 ? starOnAppearanceDef : starOffAppearanceDef));
							x0				= (left + (levelSelect_iconWidth / 2) + 30 - 20);
							y0				= top + levelSelect_iconHeight - 32;
							x1				= x0 + 40;
							y1				= y0 + 40;
							iconsPolyBuffer.addQuad (x0, y0, x1, y1, appearanceDef.getS1 (), appearanceDef.getT1 (), appearanceDef.getS2 (), appearanceDef.getT2 (), 0xffffffff);
						}

						// add level number text
						if (unlocked) {
							// The number's size scales with icon height: a 120-high icon gives
							// 118.5 in English and 60 otherwise. English numbers go to text1 in
							// font6 and sit 10 units below the icon's centre.
							float iconFontSize	= levelSelect_iconHeight / 240 * (CLgame2strings.languageIsEnglish () ? 237 : 120);
							buffer				= (levelNum + 1).ToString ();
							if (CLgame2strings.languageIsEnglish ()) CLfontManager.font6.addUnformattedTextToPolyBuffer (text1PolyBuffer, buffer, iconFontSize, left + levelSelect_iconWidth / 2, top + levelSelect_iconHeight / 2 + 10, 0xffffffff, levelSelect_iconWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
							else CLfontManager.getFont1 (iconFontSize).addUnformattedTextToPolyBuffer (text2PolyBuffer, buffer, iconFontSize, left + levelSelect_iconWidth / 2, top + levelSelect_iconHeight / 2, CLgame2instance.game2saveData.getFrontEndLevelSelectLabelColour (), levelSelect_iconWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
						}
					}
				}

				// add "need XX stars to unlock chapter" if necessary
				bool addCollectStarsToUnlockText	= false;
				// These record the span from the first to the last locked row, so a single message
				// covers all of them.
				bool addingCollectStarsToUnlockChapter	= false;
				int starGroupForNextChapter			= 0;
				float areaLeft						= 0;
				float areaTop						= 0;
				float areaRight						= 0;
				float areaBottom					= 0;
				row									= 0;
				for (; row < levelSelect_numRows; row++) {
					int groupNum					= i * CLgame2constants.NUM_GROUPS_PER_CHAPTER_G2 + row;			// each chapter has 3 groups, one per row
					// Group 0 is always open. Any other group is open only when
					// getUnlockedToGroup() is greater than its number.
					bool groupIsUnlocked			= (groupNum == 0) || (CLgame2instance.game2saveData.getUnlockedToGroup () > groupNum);
					if (!groupIsUnlocked) {
						if (!addCollectStarsToUnlockText) {
							areaLeft				= startX;
							areaTop					= levelSelect_startY + row * (levelSelect_iconHeight + levelSelect_gapY);
							// The target is taken only from the first locked row: 12 stars per
							// group number. If a chapter has 3 groups, chapter 2's first row is
							// group 3 and needs 36 stars in total.
							starGroupForNextChapter	= groupNum * 12;
						}
						addCollectStarsToUnlockText	= true;
						areaRight				= startX + levelSelect_totalWidth;
						areaBottom				= levelSelect_startY + (row + 1) * (levelSelect_iconHeight + levelSelect_gapY) - levelSelect_gapY;
						// A locked first row means the whole chapter is still locked, so the
						// chapter wording is used.
						if (row == 0)	addingCollectStarsToUnlockChapter	= true;
					}
				}
				if (addCollectStarsToUnlockText) {
					float textWidth				= areaRight - areaLeft;
					float textMidX				= areaLeft + textWidth * 0.5f;
					float textMidY				= areaTop + (areaBottom - areaTop) * 0.5f;
					float formattedWidth, formattedHeight;

					// Converts the target into stars still needed: a target of 36 with 30
					// collected shows 6.
					starGroupForNextChapter		-= CLgame2instance.game2saveData.getTotalStarsCollected ();
					if (addingCollectStarsToUnlockChapter)	buffer	= string.Format (CLgame2strings.getString (e_stringNum.STRING_FE_COLLECT_STARS_TO_UNLOCK_CHAPTER), starGroupForNextChapter);
					else	buffer	= String.Format (CLgame2strings.getString (e_stringNum.STRING_FE_COLLECT_STARS_TO_UNLOCK), starGroupForNextChapter);
					float largenessFactor		= CLmathUtil.mapRange_clamp (screenWidth, 800, 1280, 60, 80);
					if (CLgame2strings.languageIsEnglish ())	CLfontManager.font6.addFormattedTextToPolyBuffer (text1PolyBuffer, buffer, largenessFactor, textMidX, textMidY, 0xffffffff, textWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED, out formattedWidth, out formattedHeight);
					else	CLfontManager.getFont1 (40).addFormattedTextToPolyBuffer (text2PolyBuffer, buffer, 50, textMidX, textMidY, CLgame2instance.game2saveData.getFrontEndTextColour (), textWidth, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED, out formattedWidth, out formattedHeight);
				}

				// add stars collected and time for chapter
				float statsY				= screenHeight - 10 - 64 + 32;
				// statsY is screenHeight - 42, the vertical centre of the 64-unit stat icons. The
				// large font6 text in its own colour is used only for English on screens wider
				// than 800. Otherwise, size-45 font1 in the title colour goes to text2.
				bool largeFont				= ((CLgame2strings.languageIsEnglish ()) && (CLglobals.getScreenWidth_gl () > 800));
				float textSize				= (largeFont ? 82 : 45);
				CLfont textFont				= (largeFont ? CLfontManager.font6 : CLfontManager.getFont1 (textSize));
				uint textColour				= (largeFont ? 0xffff00ff : titleColour);
				float textOffsetY			= (largeFont ? 5 : 0);
				CLpolyBuffer_pos3fst2fcol4ub	textPolyBuffer	= (largeFont ? text1PolyBuffer : text2PolyBuffer);
				CLgame2appearanceDef statAppearanceDef;
				float statLeft, statTop, statRight, statBottom, statX;
				if (!isPlatinum) {
					// stars only
					statAppearanceDef		= totalStarsAppearanceDef;
					buffer					= totalStars + "/" + 72;
					float textWidthOut, textHeightOut;
					CLfontManager.font6.calcSize (buffer, textSize, out textWidthOut, out textHeightOut, null, null);
					// The icon and its text are centred as one unit. With text 200 wide, the pair
					// starts 132 units left of pageMidX.
					statX					= pageMidX - (textWidthOut + 64) / 2;
					statLeft				= statX;
					statTop					= statsY - 32;
					statRight				= statLeft + 64;
					statBottom				= statTop + 64;
					iconsPolyBuffer.addQuad (statLeft, statTop, statRight, statBottom, statAppearanceDef.getS1 (), statAppearanceDef.getT1 (), statAppearanceDef.getS2 (), statAppearanceDef.getT2 (), 0xffffffff);
					statX					+= 64;
					textFont.addUnformattedTextToPolyBuffer (textPolyBuffer, buffer, textSize, statX, statsY + textOffsetY, textColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
				} else {
					// stars, platinum stars and time side by side
					float halfGapForStats	= (screenWidth - levelSelect_totalWidth) / 2;

					// halfGapForStats plus the page offset equals startX. So the stars stat lines
					// up with the grid's left edge, the platinum count is centred, and the time
					// lines up with the grid's right edge.
					statAppearanceDef		= totalStarsAppearanceDef;
					buffer					= totalStars + "/" + 72;
					float textWidthOut, textHeightOut;
					CLfontManager.font6.calcSize (buffer, textSize, out textWidthOut, out textHeightOut, null, null);
					statX					= halfGapForStats + screenWidth * i;
					statLeft				= statX;
					statTop					= statsY - 32;
					statRight				= statLeft + 64;
					statBottom				= statTop + 64;
					iconsPolyBuffer.addQuad (statLeft, statTop, statRight, statBottom, statAppearanceDef.getS1 (), statAppearanceDef.getT1 (), statAppearanceDef.getS2 (), statAppearanceDef.getT2 (), 0xffffffff);
					statX					+= 64;
					textFont.addUnformattedTextToPolyBuffer (textPolyBuffer, buffer, textSize, statX, statsY + textOffsetY, textColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

					statAppearanceDef		= totalPlatinumStarsAppearanceDef;
					// Shows how many levels have more than three stars, out of NUM_PROFILE_STATS.
					buffer					= numPlatinum + "/" + NUM_PROFILE_STATS;
					CLfontManager.font6.calcSize (buffer, textSize, out textWidthOut, out textHeightOut, null, null);
					statX					= pageMidX - (textWidthOut + 64) / 2;
					statLeft				= statX;
					statTop					= statsY - 32;
					statRight				= statLeft + 64;
					statBottom				= statTop + 64;
					iconsPolyBuffer.addQuad (statLeft, statTop, statRight, statBottom, statAppearanceDef.getS1 (), statAppearanceDef.getT1 (), statAppearanceDef.getS2 (), statAppearanceDef.getT2 (), 0xffffffff);
					statX					+= 64;
					textFont.addUnformattedTextToPolyBuffer (textPolyBuffer, buffer, textSize, statX, statsY + textOffsetY, textColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);

					// The total time is truncated to whole hundredths and capped at 5999999, which
					// prints as 999:59.99. For 83.456 seconds: 8345 centiseconds, giving 1 minute,
					// 83 - 60 = 23 seconds and 45 hundredths, shown as 01:23.45.
					int centiseconds		= (int) (totalTime * 100);
					if (centiseconds > 5999999)	centiseconds	= 5999999;
					int minutes				= centiseconds / 6000;
					int seconds				= centiseconds / 100 - minutes * 60;
					int hundredths			= centiseconds % 100;
					statAppearanceDef		= totalTimeAppearanceDef;
					buffer					= String.Format ("{0:D2}:{1:D2}.{2:D2}", minutes, seconds, hundredths);
					textFont.calcSize (buffer, textSize, out textWidthOut, out textHeightOut, null, null);
					// Places the time so the text's right end sits on the grid's right edge. The
					// text starts 52 units after the icon's left edge, so the 64-wide icon
					// overlaps it by 12.
					statX					= CLglobals.getScreenWidth_gl () - halfGapForStats - textWidthOut - 52 + screenWidth * i;
					statLeft				= statX;
					statTop					= statsY - 32;
					statRight				= statLeft + 64;
					statBottom				= statTop + 64;
					iconsPolyBuffer.addQuad (statLeft, statTop, statRight, statBottom, statAppearanceDef.getS1 (), statAppearanceDef.getT1 (), statAppearanceDef.getS2 (), statAppearanceDef.getT2 (), 0xffffffff);
					statX					+= 52;
					textFont.addUnformattedTextToPolyBuffer (textPolyBuffer, buffer, textSize, statX, statsY + textOffsetY, textColour, CLglobals.getScreenWidth_gl (), e_horizontalJustification.LEFTJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
				}
			} else {
				// more chapters coming soon
				if (CLgame2strings.languageIsEnglish ())	CLfontManager.font6.addUnformattedTextToPolyBuffer (text1PolyBuffer, CLgame2strings.getString (e_stringNum.STRING_FE_MORE_SOON), 71, pageMidX, CLglobals.getScreenHeight_gl () * .55f, 0xffffffff, CLglobals.getScreenWidth_gl () * .8f, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
				else	CLfontManager.getFont1 (55).addUnformattedTextToPolyBuffer (text2PolyBuffer, CLgame2strings.getString (e_stringNum.STRING_FE_MORE_SOON), 55, pageMidX, CLglobals.getScreenHeight_gl () * .55f, 0x7e00a8ffu, CLglobals.getScreenWidth_gl () * .8f, e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.MIDJUSTIFIED);
			}

			// finalise polybuffers
			iconsPolyBuffer.prepareForRender ();
			// All three buffers of every page are finalised, including ones that received nothing,
			// so renderLevelSelect can draw each of them.
			text1PolyBuffer.prepareForRender ();
			text2PolyBuffer.prepareForRender ();
		}
	}

	/// <summary>
	/// Draws only pages whose pageToOffsetX lies within one screen width of currentOffset. Every
	/// page uses the same matrix, because each page's x position is already built into its
	/// vertices.
	/// </summary>
	private void renderLevelSelect() {
		for (int i = 0; i < 4; i++) {
			CLpolyBuffer_pos3fst2fcol4ub		iconsPolyBuffer	= chapterPolyBuffers[i];
			CLpolyBuffer_pos3fst2fcol4ub		text1PolyBuffer	= chapterText1PolyBuffers[i];
			CLpolyBuffer_pos3fst2fcol4ub		text2PolyBuffer	= chapterText2PolyBuffers[i];
			float screenSizeX					= CLglobals.getScreenWidth_gl ();

			float xOffset						= pageToOffsetX (i) - currentOffset;
			float absOffset						= FMath.Abs (xOffset);
			float dist							= screenSizeX;
			if (absOffset < dist) {
				Matrix4 pos						= CLgame2instance.game2OrthoCamera.getMatrix () * Matrix4.Translation (-currentOffset, 0, 0);

				iconsPolyBuffer.render (pos);
				text1PolyBuffer.render (pos);
				text2PolyBuffer.render (pos);
			}
		}
		loadHack = false;	// the polybuffers have been drawn once: levels can be picked
	}

	#region -- button responders

	/// <summary>
	/// Plays the select sound, closes this page and opens the main front-end page.
	/// </summary>
	private void backButtonPressed() {
		CLaudioManager.playSound (e_soundNum.SOUND_G2_MENU_SELECT, 0);
		endPage ();
		startPage (e_frontEndPage.FRONTENDPAGE_MAIN);
	}

	/// <summary>
	/// Only writes a message to the console.
	/// </summary>
	private void upgradeNowButtonPressed() {
		Console.WriteLine ("upgrade button functionality currently disabled");
	}

	#endregion
}
