/*
 * Runs the game's whole lifecycle as a state machine that moves from boot through a common load, a
 * front-end load, the front end, a game load and play. tick advances the current state and
 * requests the next one. render draws the frame and only then applies the pending request through
 * changeMainState, which calls endMainState before startMainState. Each state start adds the two
 * orthographic cameras to an ES2Renderer, and each state end clears its list, except boot. Touch
 * input goes first to CLuiManager and then to whichever of the front end or the game is active.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;


#pragma warning disable 414

/// <summary>
/// Passes itself to CLgame2FrontEnd and CLgame2 as their delegate. Their callbacks only record a
/// wanted state, so no state changes while either object is mid-tick.
/// </summary>
public class EAGLView : CLgame2FrontEndDelegate, CLgame2Delegate
{
	private const bool multiThreading = false;

	private ES2Renderer renderer;

	/// <summary>
	/// mainStateFrames counts frames rendered since the current state began. startMainState resets
	/// it, and render adds one only on frames where no change is applied. The loading states wait
	/// for it to reach 2.
	/// </summary>
	private e_mainState mainState;
	private int mainStateFrames = 0;
	/// <summary>
	/// Pending change, consumed once at the end of render. A second request in the same frame
	/// overwrites the first.
	/// </summary>
	private bool wantToChangeMainState = false;
	private e_mainState wantMainState;
	private bool wantToForceMainState = false;
	/// <summary>
	/// Set by game2startPlayingChapter and cleared by whichever loader consumes it, so a map change
	/// happens once per request.
	/// </summary>
	private bool wantToChangeG2Map = false;
	private string wantG2Map;
	/// <summary>
	/// Page the front end opens on. Level-select requests set it, and startMainState reads it on
	/// entering the front end.
	/// </summary>
	private e_frontEndPage wantFrontEndPage = e_frontEndPage.FRONTENDPAGE_MAIN;

	private double loadStartTime;
	/// <summary>
	/// Eased toward 1 by tick: each tick adds 5% of the remaining gap, so 0 becomes 0.05, then
	/// 0.0975, then 0.1426, and it never reaches 1.
	/// </summary>
	private float loadFraction;
	/// <summary>
	/// A value of 0 means no corner texture; renderCorners then draws nothing.
	/// </summary>
	private ushort cornerTexID;
	private VertexBuffer cornerVertices;

	private CLgame2FrontEnd game2FrontEnd;
	private CLgame2 game2;
	private CLuiDialog errorDialog;
	/// <summary>
	/// Bit 0 is set when game2InstanceInitialise fails. Entering the front end shows the error
	/// dialog and clears the bit.
	/// </summary>
	private int frontEndLoadErrorFlags;

	private float loadingTextSize;

	/// <summary>
	/// Polled by tick to decide when loading has finished; thread2end sets thread2done.
	/// </summary>
	private volatile bool thread2queuesActive = false;
	private volatile bool thread2done = false;
	
	/// <summary>
	/// Recorded by began and moved. handleTouchEnded compares against it to decide whether a final
	/// move must be forwarded.
	/// </summary>
	private float lastTouchPosX, lastTouchPosY;

	public EAGLView()
	{
        mainState = e_mainState.MAINSTATE_BOOT;
		
		cornerTexID = 0;
		
		game2FrontEnd = null;
		game2 = null;

		if (CLglobals.hasHighResScreen())
		{
		}

		{
			// Times the string load and renderer creation, measured from loadStartTime.
			System.Console.Write("===== START LOAD 0 =====\n");
			loadStartTime = CLglobals.getAbsoluteTime();
			CLgame2strings.loadStrings();
			renderer = new ES2Renderer();
			float time = (float)(CLglobals.getAbsoluteTime()-loadStartTime);
			System.Console.Write("===== END LOAD 0 ("+time+") =====\n");
		}

		if (renderer != null)
		{
			// Clears and presents one frame before the heavy init. The renderer has no cameras
			// yet, so renderBack and renderFront draw nothing.
			renderer.startRender();
			CLglobals.graphics.SetClearColor(1.0f, 0.9f, 0.4f, 1.0f);
			CLglobals.graphics.Clear();
			renderer.renderBack();
			renderer.renderFront();
			
			// CLglobals.initialise runs before commonInit, which reads the GL screen size from
			// CLglobals.
			CLglobals.initialise();
        
			commonInit();
		    
		    // Splits at the hyphen: a value such as "en-US" gives l "en" and c "US", and one
		    // without a hyphen gives c "". Split always returns at least one element.
		    string lang = SystemParameters.Language.ToString();		
			string[] lparts = lang.Split(new char[] {'-'} );
			string l = (lparts.Length>0) ? lparts[0] : "";
			string c = (lparts.Length>1) ? lparts[1] : "";
			CLgame2strings.setLanguageWithCodes(l, c);

			CLfontManager.loadFonts(1);
            
            // Retained corner texture. A nonzero ID enables renderCorners.
            cornerTexID = CLtextureManager.loadAndRetainTexture("g2_misc1", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
            
            frontEndLoadErrorFlags = 0;
            
            // Enters BOOT directly, not through changeMainState, so no end handler or music logic
            // runs for this first state.
            startMainState(e_mainState.MAINSTATE_BOOT);
        }
	}

	private bool alreadyDone = false; 
	/// <summary>
	/// The instance flag alreadyDone limits this to one run per EAGLView. It starts fonts and
	/// audio, then builds the corner mesh from the GL screen size.
	/// </summary>
	private void commonInit()
	{
		if (alreadyDone) return;
		alreadyDone = true;		
		CLfontManager.initialise();
		CLaudioManager.init();

		float screenWidth = CLglobals.getScreenWidth_gl();
		float screenHeight = CLglobals.getScreenHeight_gl();

		// Four triangles, one per screen corner, each with 48-unit legs along the two edges and z
		// fixed at -5000. 12 vertices times 3 floats gives 36 values.
		float[] cvertexData = 
		{ 
		    0.0f,0.0f,-5000.0f,   48.0f,0.0f,-5000.0f,   0.0f,48.0f,-5000.0f,
		    screenWidth,0.0f,-5000.0f,   screenWidth-48.0f,0.0f,-5000.0f,   screenWidth,48.0f,-5000.0f,
		    0.0f,screenHeight,-5000.0f,   48.0f,screenHeight,-5000.0f,   0.0f,screenHeight-48.0f,-5000.0f,
		    screenWidth,screenHeight,-5000.0f,   screenWidth-48.0f,screenHeight,-5000.0f,   screenWidth,screenHeight-48.0f,-5000.0f
		};       
		   
		// Every triangle maps to the same texels, 1 to 25 across and 265 to 289 down in a 512 by
		// 512 texture, a 24-texel square.
		float[] ctexCoords = 
		{
		    1.0f/512.0f, 265.0f/512.0f,   25.0f/512.0f, 265.0f/512.0f,   1.0f/512.0f, 289.0f/512.0f,  
		    1.0f/512.0f, 265.0f/512.0f,   25.0f/512.0f, 265.0f/512.0f,   1.0f/512.0f, 289.0f/512.0f,
		    1.0f/512.0f, 265.0f/512.0f,   25.0f/512.0f, 265.0f/512.0f,   1.0f/512.0f, 289.0f/512.0f,  
		    1.0f/512.0f, 265.0f/512.0f,   25.0f/512.0f, 265.0f/512.0f,   1.0f/512.0f, 289.0f/512.0f,
		}; 
		
        // 12 vertices, with positions in stream 0 and texture coordinates in stream 1, drawn by
        // renderCorners.
        cornerVertices = new VertexBuffer(12, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.None );
        cornerVertices.SetVertices(0, cvertexData);
        cornerVertices.SetVertices(1, ctexCoords);
	}

    private static bool _alreadyDone = false; 
	/// <summary>
	/// The static _alreadyDone flag limits this to one run per process, even across instances. It
	/// configures both orthographic cameras, then initialises the game instance; on failure it sets
	/// error bit 0 rather than stopping. It then loads the first map.
	/// </summary>
	private void g2Init()
	{
		if (_alreadyDone) return;
		_alreadyDone = true;
		
		CLcamera cam;
		
		cam = CLgame2instance.game2OrthoCamera_corners;
		cam.setCamType(CLcamera.e_camType.CAMTYPE_ORTHOGRAPHIC);
		cam.setZBuffer(false);
		cam.setClear(0);
		cam._setViewSize(CLglobals.getScreenWidth_pixels(), CLglobals.getScreenHeight_pixels());
		cam.setViewScale(CLglobals.getScale_pixelsToGL());

		cam = CLgame2instance.game2OrthoCamera;
		cam.setCamType(CLcamera.e_camType.CAMTYPE_ORTHOGRAPHIC);
		cam.setZBuffer(false);
		cam.setClear(0);
		cam._setViewSize(CLglobals.getScreenWidth_pixels(), CLglobals.getScreenHeight_pixels());
		cam.setViewScale(CLglobals.getScale_pixelsToGL());

		if (!CLgame2instance.game2InstanceInitialise())
			frontEndLoadErrorFlags |= 0x00000001;
		
		CLgame2instance.game2map.initialise("g2_level_01_01", false);
	}
	
	/// <summary>
	/// Both cameras are reconfigured as background cameras on each call, because endMainState
	/// empties the renderer's list. The corners camera is added first, so it is ticked and drawn
	/// first.
	/// </summary>
	private void addG2cameras()
	{
		CLcamera cam;
		
		cam = CLgame2instance.game2OrthoCamera_corners;
		cam.setCamType(CLcamera.e_camType.CAMTYPE_ORTHOGRAPHIC);
		cam.setBackground(true);
		cam.setZBuffer(false);
		cam.setClear(0);
		cam._setViewSize(CLglobals.getScreenWidth_pixels(), CLglobals.getScreenHeight_pixels());
		cam.setViewScale(CLglobals.getScale_pixelsToGL());
		renderer.addCamera(cam);

		cam = CLgame2instance.game2OrthoCamera;
		cam.setCamType(CLcamera.e_camType.CAMTYPE_ORTHOGRAPHIC);
		cam.setBackground(true);
		cam.setZBuffer(false);
		cam.setClear(0);
		cam._setViewSize(CLglobals.getScreenWidth_pixels(), CLglobals.getScreenHeight_pixels());
		cam.setViewScale(CLglobals.getScale_pixelsToGL());
		renderer.addCamera(cam);
	}
	
	/// <summary>
	/// True for six languages. The front end uses it to skip a font reload when switching between
	/// two of them.
	/// </summary>
	private bool isEFIGS(e_language l)
	{
		return ((l == e_language.LANGUAGE_ENGLISH)
				|| (l == e_language.LANGUAGE_US_ENGLISH)
				|| (l == e_language.LANGUAGE_FRENCH)
				|| (l == e_language.LANGUAGE_ITALIAN)
				|| (l == e_language.LANGUAGE_GERMAN)
				|| (l == e_language.LANGUAGE_SPANISH));
	}
	
	/// <summary>
	/// Resets the frame counter, then does per-state setup. It must follow endMainState, because
	/// most branches re-add cameras to a list that endMainState has just cleared.
	/// </summary>
	private void startMainState(e_mainState newState)
	{
		mainState = newState;
		mainStateFrames = 0;
		
		switch (mainState)
		{
			case e_mainState.MAINSTATE_BOOT:
				CLaudioManager.loadBuiltInSounds(1);
				break;

			case e_mainState.MAINSTATE_COMMON_LOAD:
				addG2cameras();
				break;
				
			case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
			{
				// The front end is created once and kept. endMainState only ends it, so later load
				// screens can still call renderStripes on it.
				if (game2FrontEnd == null)
				{
					game2FrontEnd = new CLgame2FrontEnd(this);
				}
				addG2cameras();
				loadFraction = 0.0f;
				break;
			}
			
			case e_mainState.MAINSTATE_GAME2_FRONTEND:
			{
				// A saved language overrides the system one. When both the old and new languages
				// are in the six-language set, only the strings change. Otherwise the fonts are
				// unloaded and reloaded around the change.
				if (CLgame2instance.game2saveData.savedLanguageIsSet())
				{
					e_language savedLang = CLgame2instance.game2saveData.getSavedLanguage();
					if (savedLang != CLgame2strings.getLanguage())
					{
						if (isEFIGS(CLgame2strings.getLanguage()) && isEFIGS(savedLang))
							CLgame2strings.setLanguage(savedLang);
						else
						{
							game2FrontEndShowActivityIndicator();
							CLfontManager.unloadFontsForCurrentLanguage();
							CLgame2strings.setLanguage(savedLang);
							CLfontManager.loadFontsForCurrentLanguage();
							game2FrontEndHideActivityIndicator();
						}
					}
				}
				else
				{
					// With nothing saved yet, the current language is stored, so later starts keep
					// it.
					CLgame2instance.game2saveData.setSavedLanguage(CLgame2strings.getLanguage());
				}
				
				addG2cameras();
				
				game2FrontEnd.start(wantFrontEndPage);
				
				// Shows the corrupted-save dialog once: clearing bit 0 afterwards stops it
				// reappearing on later front-end entries.
				if ((frontEndLoadErrorFlags & 1)!=0)
				{
					errorDialog = new CLuiDialog();
					errorDialog.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
					errorDialog.setHandlePos(CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/2.0f);
					errorDialog.setText(CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_DATA_CORRUPTED_TITLE),
					                    CLgame2strings.getString(e_stringNum.STRING_ERROR_SAVE_DATA_CORRUPTED_BODY));
					errorDialog.addActions(new uiDialogAction(dismissErrorDialog), null);
					CLuiManager.addElement(errorDialog);
					frontEndLoadErrorFlags &= ~1;
				}
                break;
			}
			
			case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
				addG2cameras();
				loadFraction = 0.0f;
				break;
				
			// A new CLgame2 is created each time play starts, and endMainState ends it and drops
			// it.
			case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
				game2 = new CLgame2(this);
			    addG2cameras();
			    game2.start();

				break;
		}
	}

	/// <summary>
	/// Tears down the state being left. Every state except BOOT removes all cameras, and the front
	/// end is ended but kept.
	/// </summary>
	private void endMainState()
	{
		switch (mainState)
		{
			case e_mainState.MAINSTATE_BOOT:
				break;

			case e_mainState.MAINSTATE_COMMON_LOAD:
				renderer.removeAllCameras();
				break;

			case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
				renderer.removeAllCameras();
				break;

			case e_mainState.MAINSTATE_GAME2_FRONTEND:
				game2FrontEnd.end();
				renderer.removeAllCameras();
				break;
				
			case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
				renderer.removeAllCameras();
				break;

			case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
				game2.end();
				game2 = null;
				renderer.removeAllCameras();
				break;
		}
	}
	
	/// <summary>
	/// Only records the request. render applies it after presenting the frame.
	/// </summary>
	private void setWantToChangeMainState(e_mainState newState, bool force)
	{
		wantToChangeMainState = true;
		wantMainState = newState;
		wantToForceMainState = force;
	}
	
	/// <summary>
	/// Does nothing when the state is unchanged unless force is set; forcing lets LOAD_GAME restart
	/// from LOAD_GAME. Music stops when the front end is left for another state. Front-end music
	/// starts when the front end is entered from another state, so a forced front-end restart
	/// leaves music alone.
	/// </summary>
	private void changeMainState(e_mainState newState, bool force)
	{
		if (newState != mainState || force)
		{
			bool isLeavingFrontEnd = (mainState == e_mainState.MAINSTATE_GAME2_FRONTEND);
			bool isEnteringFrontEnd = (newState == e_mainState.MAINSTATE_GAME2_FRONTEND);
			
			if (isLeavingFrontEnd && !isEnteringFrontEnd)
			{
				if (CLaudioManager.isInitialised())
				{
					if (CLaudioManager.isMusicEnabled())
						CLaudioManager.stopMusic();
				}
			}
				
			endMainState();
			startMainState(newState);
			
			if (!isLeavingFrontEnd && isEnteringFrontEnd)
				CLaudioManager.startMusic(e_musicTrackNum.MUSIC_GAME2_FRONTEND);
		}
	}
	
	/// <summary>
	/// Chapter and level are zero-based, while the map name is one-based with two digits: chapter
	/// 0, level 4 gives "g2_level_01_05". The change is forced so the load state restarts even when
	/// already loading.
	/// </summary>
	private void game2startPlayingChapter(int chapter, int level)
	{
		wantToChangeG2Map = true;
		CLgame2instance.game2currentChapter = chapter;
		CLgame2instance.game2currentLevel = level;
		CLgame2instance.game2platinumMode = CLgame2instance.game2saveData.isPlatinumUnlocked(chapter);
		wantG2Map = string.Format("g2_level_{0:D2}_{1:D2}", chapter + 1, level + 1);
		setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_LOAD_GAME, true);
	}

	public void game2FrontEndStartButtonPressed()
	{
		game2startPlayingChapter(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
	}
	
	public void game2levelSelect()
	{
		setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND, false);
		wantFrontEndPage = e_frontEndPage.FRONTENDPAGE_LEVELSELECT;
	}

	/// <summary>
	/// Assumes 24 levels per chapter and 3 chapters. From chapter 1, level 23, it moves to chapter
	/// 2, level 0 and loads "g2_level_03_01". From chapter 2, level 23, the chapter steps back to
	/// 2, the level stays 0 and level select opens.
	/// </summary>
	public void game2nextLevel()
	{
		CLgame2instance.game2currentLevel++;
		if (CLgame2instance.game2currentLevel >= 24)
		{
			CLgame2instance.game2currentLevel = 0;
			CLgame2instance.game2currentChapter++;
			if (CLgame2instance.game2currentChapter >= 3)
			{
				CLgame2instance.game2currentChapter--;
				setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND, false);
				wantFrontEndPage = e_frontEndPage.FRONTENDPAGE_LEVELSELECT;
				return;
			}
		}
		game2startPlayingChapter(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
	}
	
	/// <summary>
	/// Stores the choice before starting, so game2startPlayingChapter and the loading text see the
	/// same values.
	/// </summary>
	public void game2FrontEndLevelSelectChosenChapter(int chapter, int level)
	{
		CLgame2instance.game2currentChapter = chapter;
		CLgame2instance.game2currentLevel = level;
		game2startPlayingChapter(CLgame2instance.game2currentChapter, CLgame2instance.game2currentLevel);
	}
	
	public void game2FrontEndShowActivityIndicator()
	{
	}
	
	public void game2FrontEndHideActivityIndicator()
	{
	}
    
    
    public void game2FrontEndLeaderboardsButtonPressed()
	{
	}
	
	
	public void game2FrontEndAchievementsButtonPressed()
	{
	}
	

	
	private void thread2start()
	{
		System.Console.Write("-thread 2 start-\n");
	}
	
	/// <summary>
	/// Setting thread2done is what lets tick leave the loading state.
	/// </summary>
	private void thread2end()
	{
		System.Console.Write("-thread 2 end-\n");
		
		thread2done = true;
	}
	
	/// <summary>
	/// Front-end loader: loads font and sound set 2, runs the one-time g2Init, applies the saved
	/// sound and music switches, then changes map if one is pending.
	/// </summary>
	private void thread2loadGame2frontEnd()
	{
		thread2start();
	
		CLfontManager.loadFonts(2);
		CLaudioManager.loadBuiltInSounds(2);
	
		g2Init();
		CLaudioManager.setSoundEnabled(CLgame2instance.game2saveData.isSoundEnabled());
		CLaudioManager.setMusicEnabled(CLgame2instance.game2saveData.isMusicEnabled());
	
		if (wantToChangeG2Map)
		{
			wantToChangeG2Map = false;
			System.Console.Write("Starting chapter "+(CLgame2instance.game2currentChapter+1)+" level "+(CLgame2instance.game2currentLevel+1)+"\n");
			CLgame2instance.game2InstanceChangeMap(wantG2Map, false);
		}
		
		thread2end();
	}
	
	/// <summary>
	/// Game loader: loads font and sound set 4, then changes to the pending map.
	/// </summary>
	private void thread2loadGame2()
	{
		thread2start();
		
		CLfontManager.loadFonts(4);
		CLaudioManager.loadBuiltInSounds(4);
		
		if (wantToChangeG2Map)
		{
			wantToChangeG2Map = false;
			System.Console.Write("Starting chapter "+(CLgame2instance.game2currentChapter+1)+" level "+(CLgame2instance.game2currentLevel+1)+"\n");
			CLgame2instance.game2InstanceChangeMap(wantG2Map, false);
		}
		
		thread2end();
	}
	
	/// <summary>
	/// Runs the loader on the calling thread, so thread2done is true and thread2queuesActive false
	/// on return. The tick that calls this then moves to the next state in the same tick. Inline GL
	/// loading is switched on before the loader runs.
	/// </summary>
	private void startThread2withSelector(StartThreadDelegate std)
	{
		thread2done = true;
		thread2queuesActive = false;
		CLglobals.setInlineGLloading(true);
		std.Invoke();
	}


	/// <summary>
	/// Draws the four corner triangles with the corner camera's matrix after everything else, so
	/// they overlay the whole frame.
	/// </summary>
	private void renderCorners()
	{
		if (cornerTexID == 0)
			return;
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(CLgame2instance.game2OrthoCamera_corners.getMatrix());
		CLtextureManager.selectTexture(cornerTexID);
		CLglobals.graphics.SetVertexBuffer(0, cornerVertices);
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, 12);
	}
	
	private void drawLoadingBar()
	{
	}
	

	/// <summary>
	/// Global and UI ticks run first, then the current state, then the renderer's cameras. BOOT
	/// requests COMMON_LOAD on its first tick.
	/// </summary>
	public void tick()
	{
		CLglobals.tick();
		CLuiManager.tick();
	
		switch (mainState)
		{
			case e_mainState.MAINSTATE_BOOT:
				setWantToChangeMainState(e_mainState.MAINSTATE_COMMON_LOAD, false);
				break;
				
			case e_mainState.MAINSTATE_COMMON_LOAD:
				// Waits two rendered frames so the new state is on screen before its work begins.
				if (mainStateFrames >= 2)
				{
					System.Console.Write("===== START LOAD 1 =====\n");
					loadStartTime = CLglobals.getAbsoluteTime();

					setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND, false);
					wantFrontEndPage = e_frontEndPage.FRONTENDPAGE_MAIN;

					float time = (float)(CLglobals.getAbsoluteTime()-loadStartTime);
					System.Console.Write("===== END LOAD 1 ("+time+") =====\n");
				}
				break;
				
			case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
			{
                loadFraction += 0.05f*(1.0f-loadFraction);
                
				// Frames 0 and 1 keep thread2done false and show the loading screen. At frame 2
				// the loader runs, thread2done becomes true, and the check below requests the
				// front end in that same tick.
				if (mainStateFrames >= 2)
				{
                    System.Console.Write("===== START LOAD 5 =====\n");
					loadStartTime = CLglobals.getAbsoluteTime();
					
						CLglobals.setInlineGLloading(false);
						startThread2withSelector(new StartThreadDelegate(thread2loadGame2frontEnd));
				}
				else
				{
					thread2done = false;
				}
				
				
				if (thread2done && !thread2queuesActive)
				{
					CLglobals.setInlineGLloading(true);
					setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_FRONTEND, false);
					
					float time = (float)(CLglobals.getAbsoluteTime() - loadStartTime);
					System.Console.Write("===== END LOAD 5 ("+time+") =====\n");
				}
				
				break;
			}
				
			case e_mainState.MAINSTATE_GAME2_FRONTEND:
				game2FrontEnd.tick();
				break;
				
			case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
			{
                loadFraction += 0.05f*(1.0f-loadFraction);
                
				// Same two-frame wait as the front-end load; on completion it requests PLAY_GAME.
				if (mainStateFrames >= 2)
				{
                    System.Console.Write("===== START LOAD 7 =====\n");
					loadStartTime = CLglobals.getAbsoluteTime();

						CLglobals.setInlineGLloading(false);
						startThread2withSelector(new StartThreadDelegate(thread2loadGame2));
				}
				else
				{
					thread2done = false;
				}
				
				
				if (thread2done && !thread2queuesActive)
				{
					CLglobals.setInlineGLloading(true);
					setWantToChangeMainState(e_mainState.MAINSTATE_GAME2_PLAY_GAME, false);
					
					float time = (float)(CLglobals.getAbsoluteTime() - loadStartTime);
					System.Console.Write("===== END LOAD 7 ("+time+") =====\n");
				}
				break;
			}
				
			case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
				game2.tick();
				break;
		}
		
		
		// Ticks every registered camera after the state logic, so cameras added this frame are
		// included.
		renderer.tick();
	}
	
	public void render()
	{
		// Standard alerts are not shown during boot or any loading state.
		if (mainState != e_mainState.MAINSTATE_BOOT
			&& mainState != e_mainState.MAINSTATE_COMMON_LOAD
			&& mainState != e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND
			&& mainState != e_mainState.MAINSTATE_GAME2_LOAD_GAME)
		CLalertManager.showStandardAlerts();
		
		renderer.startRender();

		if (mainState == e_mainState.MAINSTATE_GAME2_PLAY_GAME)
			CLglobals.graphics.SetClearColor(0.0f, 0.0f, 0.0f, 1.0f);
		else
		{
			// The saved colour packs red, green and blue in the top three bytes. For 0xFF804000
			// this gives 1.0, about 0.502 and about 0.251. The low byte is ignored and alpha is
			// fixed at 1.
			uint c = CLgame2instance.game2saveData.getFrontEndBackgroundColor();
			CLglobals.graphics.SetClearColor((float)((c>>24)&255)/255.0f, (float)((c>>16)&255)/255.0f, (float)((c>>8)&255)/255.0f, 1.0f);
		}
		CLglobals.graphics.Clear();
		renderer.renderBack();
        
        if (!CLglobals.isIPad1())
            renderer.renderFront();

		switch (mainState)
		{
			case e_mainState.MAINSTATE_BOOT:
				break;
				
			case e_mainState.MAINSTATE_COMMON_LOAD:
				break;
				
			// The loading screen draws the stripes, and once 0.1 s has passed since loadStartTime
			// it also draws the loading text. The text is 118 units in white font6 for English,
			// otherwise 60 units in getFont1 with colour 0x7e00a8ff.
			case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
			{
				float loadTime = (float)(CLglobals.getAbsoluteTime()-loadStartTime);
				
				loadingTextSize = CLgame2strings.languageIsEnglish() ? 118 : 60;
				
				CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
				if (game2FrontEnd != null)
				{
					game2FrontEnd.renderStripes();
				}
				if (loadTime > 0.1f)
				drawLoadingBar();

				
				CLrenderFunctions.end2d();
			    
                
				if (loadTime > 0.1f)
				{
					float w, h;
					
					String s = CLgame2strings.getString(e_stringNum.STRING_LOADING);
		
					if (CLgame2strings.languageIsEnglish())
						CLfontManager.font6.renderFormattedText(s, loadingTextSize, CLgame2instance.game2OrthoCamera, 
	
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/2.0f, 
						    0xFFFFFFFF,
						    CLglobals.getScreenWidth_gl(), 
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
					else
						CLfontManager.getFont1(loadingTextSize).renderFormattedText(s,
						    loadingTextSize, CLgame2instance.game2OrthoCamera,
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/2.0f, 0x7e00a8ff,
						    CLglobals.getScreenWidth_gl(),
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
				}
				
				break;
			}
				
			case e_mainState.MAINSTATE_GAME2_FRONTEND:
				game2FrontEnd.render();
				break;
				
			case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
			{
				// Like the front-end load screen, but it adds a second line a quarter of the way
				// up the screen naming the level being loaded.
				float loadTime = (float)(CLglobals.getAbsoluteTime()-loadStartTime);
				
				loadingTextSize = CLgame2strings.languageIsEnglish() ? 118 : 60;
				
				CLrenderFunctions.begin2d(CLgame2instance.game2OrthoCamera);
				if (game2FrontEnd != null)
				{
					game2FrontEnd.renderStripes();
				}
				if (loadTime > 0.1f)
				drawLoadingBar();
				
				CLrenderFunctions.end2d();
                
				if (loadTime > 0.1f)
				{
					if (CLgame2strings.languageIsEnglish())
					{
						float w, h;
						String s = CLgame2strings.getString(e_stringNum.STRING_LOADING);
						
						CLfontManager.font6.renderFormattedText(s,
						    loadingTextSize, CLgame2instance.game2OrthoCamera, 
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/2.0f, 
						    0xFFFFFFFF,
						    CLglobals.getScreenWidth_gl(), 
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
                            
            
        				// Shows chapter and level one-based, matching the map name built in
        				// game2startPlayingChapter.
        				s = String.Format(CLgame2strings.getString(e_stringNum.STRING_LOADING_LEVEL_ID),
						    CLgame2instance.game2currentChapter+1, CLgame2instance.game2currentLevel+1);
						
						CLfontManager.font6.renderFormattedText(s, loadingTextSize, CLgame2instance.game2OrthoCamera, 
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/4.0f, 
						    0xFFFFFFFF,
						    CLglobals.getScreenWidth_gl(), 
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
					}
					else
					{
						float w, h;
						String s = CLgame2strings.getString(e_stringNum.STRING_LOADING);
						
						CLfontManager.getFont1(loadingTextSize).renderFormattedText(s, loadingTextSize, CLgame2instance.game2OrthoCamera,
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/2.0f, 0x7e00a8ff,
						    CLglobals.getScreenWidth_gl(),
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
						
        				s = String.Format(CLgame2strings.getString(e_stringNum.STRING_LOADING_LEVEL_ID),
						    CLgame2instance.game2currentChapter+1, CLgame2instance.game2currentLevel+1);
						
						CLfontManager.getFont1(loadingTextSize).renderFormattedText(s, loadingTextSize, CLgame2instance.game2OrthoCamera, 
						    CLglobals.getScreenWidth_gl()/2.0f, CLglobals.getScreenHeight_gl()/4.0f, 0x7e00a8ff,
						    CLglobals.getScreenWidth_gl(), 
						    e_horizontalJustification.CENTREJUSTIFIED,
						    e_verticalJustification.MIDJUSTIFIED, out w, out h);
					}
				}
				
				break;
			}
				
			case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
				game2.render();
				break;
		}
		
		// Draw any UI elements on top of everything
        CLuiManager.render(CLgame2instance.game2OrthoCamera);
        // Drawn after the UI so the corners cover it.
        renderCorners();
		
		renderer.presentBuffer();
		
		// The change happens after presenting, so the new state's first frame is the next render.
		// mainStateFrames is not incremented on the frame of a change.
		if (wantToChangeMainState)
		{
			wantToChangeMainState = false;
			changeMainState(wantMainState, wantToForceMainState);
		}
		else
		{
			mainStateFrames++;
		}
	}
	
	private void layoutSubviews()
	{
		renderer.setView();
		renderer.resizeFromLayer();
	}
	
	private void dealloc()
	{
	}

	/// <summary>
	/// Action registered on the error dialog: it removes the dialog from the UI manager, frees it
	/// and drops the reference.
	/// </summary>
	private void dismissErrorDialog()
	{
		CLuiManager.removeElement(errorDialog);
		errorDialog.free();
		errorDialog = null;
	}
	
	/// <summary>
	/// If the UI manager takes the touch, neither the stored position nor the state handler sees
	/// it.
	/// </summary>
	public void handleTouchBegan(float x, float y)
	{
			if (CLuiManager.handleTouchBegan(x, y))
				return;
	
			lastTouchPosX = x;
			lastTouchPosY = y;
			
			switch (mainState)
			{
				case e_mainState.MAINSTATE_BOOT:
				case e_mainState.MAINSTATE_COMMON_LOAD:
				case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
					break;
					
				case e_mainState.MAINSTATE_GAME2_FRONTEND:
					game2FrontEnd.handleTouchBegan(x, y);
					break;
					
				case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
					break;
					
				case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
					game2.handleTouchBegan(x, y);
					break;
			}
	}
	
	public void handleTouchMoved(float x, float y)
	{
			if (CLuiManager.handleTouchMoved(x, y))
				return;

			lastTouchPosX = x;
			lastTouchPosY = y;
			
			switch (mainState)
			{
				case e_mainState.MAINSTATE_BOOT:
				case e_mainState.MAINSTATE_COMMON_LOAD:
				case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
					break;
					
				case e_mainState.MAINSTATE_GAME2_FRONTEND:
					game2FrontEnd.handleTouchMoved(x, y);
					break;
					
				case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
					break;
					
				case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
					game2.handleTouchMoved(x, y);
					break;
			}
	}
	
	/// <summary>
	/// When the end point differs from the last recorded one, a final move goes to the handler
	/// first so it sees the end position, then the end event follows. The game's end handler takes
	/// no coordinates.
	/// </summary>
	public void handleTouchEnded(float x, float y)
	{
			if (CLuiManager.handleTouchEnded(x, y))
				return;
			
			if (x!=lastTouchPosX || y!=lastTouchPosY)
			{
				switch (mainState)
				{
					case e_mainState.MAINSTATE_BOOT:
					case e_mainState.MAINSTATE_COMMON_LOAD:
					case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
						break;
		
					case e_mainState.MAINSTATE_GAME2_FRONTEND:
						game2FrontEnd.handleTouchMoved(x, y);
						break;
						
					case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
						break;
						
					case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
						game2.handleTouchMoved(x, y);
						break;
				}
			}
			
			switch (mainState)
			{
				case e_mainState.MAINSTATE_BOOT:
				case e_mainState.MAINSTATE_COMMON_LOAD:
				case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
					break;
	
				case e_mainState.MAINSTATE_GAME2_FRONTEND:
					game2FrontEnd.handleTouchEnded(x, y);
					break;
					
				case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
					break;
					
				case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
					game2.handleTouchEnded();
					break;
			}
	}
	
	/// <summary>
	/// In play, a cancelled touch is handled exactly like an ended one.
	/// </summary>
	public void handleTouchCancelled(float x, float y)
	{
			if (CLuiManager.handleTouchCancelled(x, y))
				return;
			
			switch (mainState)
			{
				case e_mainState.MAINSTATE_BOOT:
				case e_mainState.MAINSTATE_COMMON_LOAD:
				case e_mainState.MAINSTATE_GAME2_LOAD_FRONTEND:
					break;
	
				case e_mainState.MAINSTATE_GAME2_FRONTEND:
					game2FrontEnd.handleTouchCancelled(x, y);
					break;
					
				case e_mainState.MAINSTATE_GAME2_LOAD_GAME:
					break;
					
				case e_mainState.MAINSTATE_GAME2_PLAY_GAME:
					game2.handleTouchEnded();
					break;
			}
	}
}

/// <summary>
/// Keeps up to MAX_CAMERAS cameras in order. Each frame they are ticked, then drawn in two passes:
/// background cameras first, then all others.
/// </summary>
public class ES2Renderer
{
private const int MAX_CAMERAS = 10;

private uint defaultFBOName;
private uint colorRenderBuffer;
private int numCameras = 0;
		private CLcamera[] cameras = new CLcamera[MAX_CAMERAS];
		private bool initialised = false;

	/// <summary>
	/// Shader loading happens when the renderer is built, so shaders exist before any camera draws;
	/// dealloc destroys them.
	/// </summary>
	public ES2Renderer()
	{
		numCameras = 0;
        
        CLshaderManager.loadAllShaders();
	}

	/// <summary>
	/// Zeroes the stored buffer names and destroys all shaders.
	/// </summary>
	public void dealloc()
	{
		// Tear down GL
		if (defaultFBOName != 0)
		{
			defaultFBOName = 0;
		}

		if (colorRenderBuffer != 0)
		{
			colorRenderBuffer = 0;
		}

        CLshaderManager.destroyAllShaders();
	}
	
	public void tick()
	{
		for (int i=0; i<numCameras; i++)
		{
			CLcamera camera = cameras[i];
			camera.tick();
		}
	}
        
	public void startRender()
	{
	}
	
	public void renderBack()
	{
		for (int i=0; i<numCameras; i++)
		{
			CLcamera camera = cameras[i];
			if (camera.isBackground())
				camera.render();
		}
	}
	
	public void renderFront()
	{
		for (int i=0; i<numCameras; i++)
		{
			CLcamera camera = cameras[i];
			if (!camera.isBackground())
				camera.render();
		}
	}

	public void presentBuffer()
	{
	}
	
    public void setView()
	{
	}
	
	/// <summary>
	/// Sets every registered camera's view size to the new width and height, logging the size when
	/// debug text is on.
	/// </summary>
	public void resizeWithWidth(uint width, uint height)
	{
	if (CLglobals.shouldShowDebugText())
		System.Console.Write("Resize to "+width+" x "+height+"\n");
		
		int i;
		CLcamera camera;
		
		for (i=0; i<numCameras; i++)
		{
			camera = cameras[i];
			camera._setViewSize((float)width, (float)height);
		}

	}
    
	/// <summary>
	/// Returns true in both branches.
	/// </summary>
	public bool resizeFromLayer()
	{
		if (initialised) return true;
		return true;
	}

	/// <summary>
	/// Returns false without adding when all 10 slots are used. No duplicate check is made, so a
	/// camera added twice is ticked and drawn twice.
	/// </summary>
	public bool addCamera(CLcamera camera)
	{
		if (numCameras==MAX_CAMERAS)
		{
			System.Console.Write("TOO MANY CAMERAS\n");
			return false;
		}
		
		cameras[numCameras++] = camera;
		return true;
	}
	
	/// <summary>
	/// Only resets the count. Old array slots keep their references until addCamera overwrites
	/// them.
	/// </summary>
	public void removeAllCameras()
	{
		numCameras = 0;
	}

}
