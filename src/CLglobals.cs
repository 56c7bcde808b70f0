/*
 * Holds process-wide state as statics: the graphics context, a frame clock, a random generator,
 * gameplay and UI flags, and screen metrics. initialise must run first, since it creates the
 * Stopwatch, Random and GraphicsContext that tick, the random helpers and the screen getters use,
 * and it sets up CLgl. tick advances totalTime and, when not paused, gameTime. Screen size and
 * scales are computed lazily by initialiseScreenVars on the first getter that checks
 * initialisedScreenVars.
 */
using System;

using System.Diagnostics;

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Environment;

public class CLglobals
{
	public const bool LANDSCAPE = true;

	public static GraphicsContext graphics;
	public static Stopwatch stopWatch;

    private static System.Random random;
    
    
	/* G2 flags */ 
	public static bool game2mapDirty; /* Set to true if any of the meshes have changed (position, scale etc) since the last tick */

    private static double lastDeprecationWarningTime = 0;
    
    private static bool isInitialised=false;
	
	private static bool initialisedScreenVars;
	private static int screenWidth,screenHeight;
    private static float scale_pixelsToGL,scale_UItoPixels;
	private static bool _hasLargeScreen,_hasHighResScreen,_hasSmallHighResScreen,_isIPad1,_isIPad3;
	
	private static bool gamePaused;
	private static bool inlineGLloading;
	
	private static long lastTickTime;
    private static float totalTime;
    private static float gameTime;
    private static float deltaTime;
	
	private static bool UIenabled;
    private static bool slowHealthReductionEnabled;
    private static bool slowTimeEnabled;
	private static bool _shouldCountCollisions;
	private static bool showCollisions;
	

	public static void initialise()
	{
		// Repeat calls return at once, so a second call never resets state.
		if (isInitialised) return;
		
		isInitialised = true;
		
		// The game starts paused, so gameTime stays 0 until setPaused(false).
		gamePaused = true;
		inlineGLloading = true;
		
		totalTime=0.0f;
		gameTime=0.0f;
		deltaTime=0.0f;
		UIenabled = true;
        slowHealthReductionEnabled = false;
        slowTimeEnabled = false;
		_shouldCountCollisions=true;
		showCollisions = false;
		
        stopWatch = new Stopwatch();
    	stopWatch.Start();
		lastTickTime = stopWatch.ElapsedMilliseconds;
		
		game2mapDirty = false;
		
        // create the random number generator
        random = new System.Random();
		
		_isIPad1 = false;
		
		// create the GraphicsContext
        graphics = new GraphicsContext();
		
		// set up the OpenGL global states
		CLgl.init();
	}

    public static void tick()
    {
		long currentTime = stopWatch.ElapsedMilliseconds;
		// Stopwatch milliseconds to seconds; at 60 fps usually 0.016 or 0.017.
		float dt = ((float)(currentTime - lastTickTime) / 1000.0f);
		lastTickTime = currentTime;
		
		// Clamped to 4/60 ≈ 0.0667 s, so a 200 ms stall advances the clocks only 0.0667 s;
		// totalTime, which camera shake measures against, can fall behind wall-clock time.
		deltaTime = Math.Min((4.0f/60.0f), dt);
		totalTime += deltaTime;
		if (!gamePaused) gameTime += deltaTime; // gameTime = totalTime, if the game isn't paused
    }

   public static bool isTestFlightEnabled(){ return true; }
	
	public static bool shouldShowDebugText() { return true; }
	
	
	public static int getScreenWidth_pixels()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return screenWidth;
	}
	public static int getScreenHeight_pixels()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return screenHeight;
	}
	public static int getScreenWidth_gl()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
        return (int)((float)screenWidth / scale_pixelsToGL);
	}
	public static int getScreenHeight_gl()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
        return (int)((float)screenHeight / scale_pixelsToGL);
	}
	public static int getScreenWidth_UI()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
        return (int)((float)screenWidth / scale_UItoPixels);
	}
	public static int getScreenHeight_UI()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
        return (int)((float)screenHeight / scale_UItoPixels);
	}
	

    public static float getScale_pixelsToGL()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return scale_pixelsToGL;
	}
	
    public static float getScale_glToPixels()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return 1.0f / scale_pixelsToGL;
	}
    public static float getScale_UItoPixels()
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return scale_UItoPixels; 
	}
	
    /// <summary>
    /// These read the scale fields without triggering initialiseScreenVars, so before a screen
    /// getter has run both scales are 0 and results are not finite.
    /// </summary>
    public static float convertGLtoUI(float val) { return val * scale_pixelsToGL / scale_UItoPixels; }
    public static float convertUItoGL(float val) { return val * scale_UItoPixels / scale_pixelsToGL; }
    public static float convertPixelsToGL(float val) { return val / scale_pixelsToGL; }
    public static float convertPixelsToUI(float val) { return val / scale_UItoPixels; }
    
	public static bool hasLargeScreen() 
	{
		if (!initialisedScreenVars) initialiseScreenVars();
		return _hasLargeScreen; 
	}
	public static bool hasHighResScreen() 
	{ 
		if (!initialisedScreenVars) initialiseScreenVars();
		return _hasHighResScreen; 
	}
	public static bool hasSmallHighResScreen() 
	{
		if (!initialisedScreenVars) initialiseScreenVars();
		return _hasSmallHighResScreen; 
	}
	/// <summary>
	/// These do not trigger initialiseScreenVars, so isIPad3 stays false until a screen getter has
	/// run.
	/// </summary>
	public static bool isIPad1() { return _isIPad1; }
	public static bool isIPad3() { return _isIPad3; }
	
	
	/// <summary>
	/// Random.Next is non-negative; the camera uses its parity to choose signs.
	/// </summary>
	public static int randomInt() { return random.Next(); }
	public static float randomFloat() { return (float)random.NextDouble(); }
	
	
	public static void enableUI() { UIenabled=true; }
	public static void disableUI() { UIenabled=false; }

    public static void enableSlowHealthReduction() { slowHealthReductionEnabled = true; }
    public static void disableSlowHealthReduction() { slowHealthReductionEnabled = false; }

    public static void enableSlowTime() { slowTimeEnabled = true; }
    public static void disableSlowTime() { slowTimeEnabled = false; }

    public static void enableCountCollisions() { _shouldCountCollisions = true; }
	public static void disableCountCollisions() { _shouldCountCollisions = false; }
	
	public static void setShowCollisions(bool val) { showCollisions = val; }
	
	
	public static bool isPaused() { return gamePaused; }
	public static void setPaused(bool paused) { gamePaused = paused; }
	
	public static bool shouldGLloadInline() { return inlineGLloading; }
	public static void setInlineGLloading(bool val) { inlineGLloading = val; }

    /// <summary>
    /// Seconds since DateTime.MinValue from local clock time, independent of the clamped frame
    /// clock.
    /// </summary>
    public static double getAbsoluteTime() { return (System.DateTime.Now - System.DateTime.MinValue).TotalSeconds; }
    public static float getTotalTime() { return totalTime; }
    public static float getGameTime() { return gameTime; }
    public static float getDeltaTotalTime() { return deltaTime; }
    /// <summary>
    /// Zero while paused, matching gameTime not advancing.
    /// </summary>
    public static float getDeltaGameTime() { return isPaused() ? 0.0f : deltaTime; }
   
    public static bool isUIenabled() { return UIenabled; }
    public static bool isSlowHealthReductionEnabled() { return slowHealthReductionEnabled; }
    public static bool isSlowTimeEnabled() { return slowTimeEnabled; }
    public static bool shouldCountCollisions() { return _shouldCountCollisions; }
    public static bool getShowCollisions() { return showCollisions; }
	
	
	public static void showDeprecationWarning()
	{
		double now = getAbsoluteTime();		
		// Only the timestamp is refreshed, at most once every 2 seconds; nothing is output.
		if (now-lastDeprecationWarningTime>2.0)
		{
			lastDeprecationWarningTime=now;
		}
	}
	
	
	
	// Private functions:
	
	private static void initialiseScreenVars()
	{
		int w,h;
        float scaleFactor = 1.0f;
		
		bool hasHighResScreen=false;
		bool hasSmallHighResScreen=false;
		bool hasLargeScreen=false;
		bool hasHugeScreen=false;
		
        // Reads graphics.Screen, so initialise must have created the context first.
        Console.Write("DPI: " + SystemParameters.DisplayDpiX + "," + SystemParameters.DisplayDpiY + "\n");
        scaleFactor = 1;
        w = CLglobals.graphics.Screen.Width;
        h = CLglobals.graphics.Screen.Height;

        // The 768 test is implied by the 1024 one: a huge screen needs a short side of at least
        // 1024 pixels and at least 160 DPI, e.g. 2048×1536 at 264 DPI.
        if (Math.Min(w, h) >= 768 && Math.Min(w, h) >= 1024 && SystemParameters.DisplayDpiX >= 160)
        {
            hasHugeScreen = true;
            hasLargeScreen = true;
            Console.Write("HUGE SCREEN\n");

            setIsIPad3(true);
        }
        else if (Math.Min(w, h) > 320 && (Math.Max(w, h) > 480))
        {
            // Large means short side over 320 and long side over 480, e.g. 960×544; 480×320 is
            // neither large nor huge.
            hasLargeScreen = true;
            if (hasHighResScreen) hasSmallHighResScreen = true;
            Console.Write("LARGE SCREEN\n");

            setIsIPad3(false);
        }
        else
        {
            setIsIPad3(false);
        }
		
		Console.Write("SCALE: " + scaleFactor + "\n");
        Console.Write("WIDTH " + w + " HEIGHT " + h + "\n");
		
		// OK, now we know how to divide up the screen, we need to set the relevant CLglobal variables
		
		setHasHighResScreen(hasHighResScreen);		
		setHasSmallHighResScreen(hasSmallHighResScreen);
		setHasLargeScreen(hasLargeScreen);	
		
		// Pixels-to-GL scale is 2 for huge, 1 for large, 0.5 otherwise: 2048 wide gives GL width
		// 1024, 960 stays 960, 480 becomes 960. The UI scale is 2 only when hasHighResScreen is
		// set.
		setScreenSize(	w,
						h,
						hasLargeScreen ? ((hasHugeScreen ? 2.0f : 1.0f)) : 0.5f,
						hasHighResScreen ? 2.0f : 1.0f	);
		
		setInitialisedScreenVars();
	}
	
	private static void setHasHighResScreen(bool val) { _hasHighResScreen=val; }
	private static void setHasSmallHighResScreen(bool val) { _hasSmallHighResScreen=val; }
	private static void setHasLargeScreen(bool val) { _hasLargeScreen=val; }
	private static void setIsIPad3(bool val) { _isIPad3=val; }
	
	
	private static void setInitialisedScreenVars() { initialisedScreenVars=true; }
	private static void setScreenSize(int w,int h,float _scale_pixelsToGL,float _scale_UItoPixels)
	{
		// The longer side is stored as width, so a 544×960 report yields width 960 and height 544.
		if (w>h) { screenWidth=w;screenHeight=h; }
		else { screenWidth=h;screenHeight=w; }
		
		scale_pixelsToGL=_scale_pixelsToGL;
		scale_UItoPixels=_scale_UItoPixels;
		
		Console.Write("Screen Scale " + scale_pixelsToGL + " Touch Scale " + scale_UItoPixels + "\n");
	}
}
