/*
 * Runs the application: Main initialises globals, shaders, textures and the view, then loops over
 * system events, touch input, update, render and buffer swap while loop stays true. Each frame it
 * times the work in 60ths of a second and logs changes in managed memory. The first touch point is
 * converted to pixels and passed to the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Input;

class TwistPilotPSS
{
	static private EAGLView eaglView;
	
	public static float frames1 = 0;
	public static float frames2 = 0;

	static private bool loop = true;
	public static int framenum = 0;
	public static int framenum2 = 0;
	public static int lastgcframe = 0;
	public static int lastincframe = 0;
	public static long lastmem = 0;

	static void Main(string[] args)
	{
		Init();
		
		double lastFmCheck = CLglobals.stopWatch.ElapsedMilliseconds;

		while (loop)
		{
			Sce.PlayStation.Core.Environment.SystemEvents.CheckEvents();
			
			// Times are in 60ths of a second, so frames1 of 0.5 means update and render took half
			// a 60 Hz frame (about 8.3 ms); frames2 is the time spent in SwapBuffers.
			double cpuTimer1 = CLglobals.stopWatch.ElapsedMilliseconds * 60.0 / 1000.0;
			HandleTouches();
			Update();
			Render();
			double cpuTimer2 = CLglobals.stopWatch.ElapsedMilliseconds * 60.0 / 1000.0;
			
			CLglobals.graphics.SwapBuffers();
			
			double cpuTimer3 = CLglobals.stopWatch.ElapsedMilliseconds * 60.0 / 1000.0;
			
			frames1 = (float)(cpuTimer2 - cpuTimer1);
			frames2 = (float)(cpuTimer3 - cpuTimer2);
			
			float diffSecs = (float)(CLglobals.stopWatch.ElapsedMilliseconds - lastFmCheck) / 1000.0f;
			
			long totalMem = GC.GetTotalMemory(false);
			// framenum2 counts frames since its last reset, done every ten seconds.
			if(diffSecs > 10.0f)
			{
				lastFmCheck = CLglobals.stopWatch.ElapsedMilliseconds;
				framenum2 = 0;
			}
			
			// A drop in total managed memory is logged as a collection and a rise as an allocation
			// with its average per frame, so 4800 bytes over 3 frames logs 1600; Math.Max keeps
			// the divisor at least 1.
			if(totalMem < lastmem)
			{
				System.Console.WriteLine("Frame {0}: did GC ({1} frames since last GC)", framenum, framenum - lastgcframe);
				lastgcframe = framenum;
			}
			else if(totalMem > lastmem)
			{
				int numFramesSinceLastInc = framenum - lastincframe;
				int diff = (int)(totalMem - lastmem);
				System.Console.WriteLine("Frame {0}: did alloc ({1} frames since last alloc, {2} just allocated ({3} bytes/frame), {4} total)", framenum, numFramesSinceLastInc, diff, diff/Math.Max(numFramesSinceLastInc, 1), totalMem);
				lastincframe = framenum;
			}
			
			lastmem = totalMem;
			
			framenum++;
			framenum2++;
		}

		Term();
	}
	
	static private bool Init()
	{
		CLglobals.initialise();
		CLshaderManager.init();
		CLtextureManager.init();
		
		eaglView = new EAGLView();
		
		return true;
	}

	static void Term()
	{
		CLglobals.graphics.Dispose();
	}

	static private bool Update()
	{
		eaglView.tick();
		return true;
	}

	static private bool Render()
	{
		eaglView.render();
		return true;
	}
	
	static float lastTouchPosX = 0.0f;
	static float lastTouchPosY = 0.0f;
	
	static void HandleTouches()
	{
		// Only the first touch point is handled.
		List<TouchData> dataList = Touch.GetData(0);
		if(dataList.Count > 0)
		{
			TouchData data = dataList[0];
			
			// Touch coordinates span -0.5 to 0.5; adding 0.5 maps them to 0..1 before scaling to
			// pixels, so X 0 on a 960-wide screen gives 480.
			float touchFixedX = (data.X + 0.5f) * CLglobals.getScreenWidth_pixels();
			float touchFixedY = (data.Y + 0.5f) * CLglobals.getScreenHeight_pixels();
			
			switch(data.Status)
			{
				case TouchStatus.Down:
					eaglView.handleTouchBegan(touchFixedX, touchFixedY);
					lastTouchPosX = touchFixedX;
					lastTouchPosY = touchFixedY;
					break;
				case TouchStatus.Move:
					eaglView.handleTouchMoved(touchFixedX, touchFixedY);
					lastTouchPosX = touchFixedX;
					lastTouchPosY = touchFixedY;
					break;
				case TouchStatus.Up:
					eaglView.handleTouchEnded(touchFixedX, touchFixedY);
					lastTouchPosX = touchFixedX;
					lastTouchPosY = touchFixedY;
					break;
				case TouchStatus.None:
					break;
				// A cancelled touch is reported to the view as ended.
				case TouchStatus.Canceled:
					eaglView.handleTouchEnded(touchFixedX, touchFixedY);
					lastTouchPosX = touchFixedX;
					lastTouchPosY = touchFixedY;
					break;
			}
		}
	}
}
