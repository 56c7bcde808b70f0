/*
 * Shared static touch state: one touchinfo record holding start, previous and current positions
 * and a world distance, plus a count of active touches.
 */
using Sce.PlayStation.Core.Input;
using Debug = System.Diagnostics.Debug;

public class touchinfo
{
	public float startPosX;
	public float startPosY;
	public float lastPosX;
	public float lastPosY;
	public float thisPosX;
	public float thisPosY;
	public float worldDist = 0.0f;
}

public class CLmultiTouch
{
	public const int MAX_TOUCHES = 1;
	public static touchinfo[] touchArray = new touchinfo[] { new touchinfo() };
	public static int numTouches = 0;
	
	public CLmultiTouch()
	{
	}
}
