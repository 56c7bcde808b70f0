/*
 * Builds the per-frame view matrix for a perspective or orthographic view and adds a shake that
 * decays over time. beginShake picks amplitude and frequency for each axis and sets an end time
 * against CLglobals' totalTime. Each tick recomputes the shake offset from the time left, then
 * rebuilds the matrix from projection type, view size, scale, zoom, rotation and position. render
 * applies the view size as viewport and scissor.
 */
using System;

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLcamera
{
    public const bool USE_CAMERA_SHAKE = true;
	
	public enum e_camType
	{
		CAMTYPE_PERSPECTIVE,
		CAMTYPE_ORTHOGRAPHIC,
	};
	
    e_camType	camType;
    float		viewWidth, viewHeight;
    float		viewAspect;
    float		viewScale;
    float		viewZoom;
    uint		clear;
    bool		zBuffer;
    float		rotZ;
    bool		background;
    /// <summary>
    /// Holds x, y, z; getPos returns this same array, so writes through it move the camera.
    /// </summary>
    float[]		pos = new float[3];
	
    float shakeDuration;
    float shakeEndTime;
    float[] shakeFreq=new float[2];
    float[] shakeDist=new float[2];
    float[] shakeOffset=new float[2];
    bool isShaking;
	
    /// <summary>
    /// Assigned only in tick, so getMatrix reflects the settings as of the last tick, not later
    /// setter calls.
    /// </summary>
    Matrix4		matrix;

	public CLcamera()
    {
        camType = e_camType.CAMTYPE_PERSPECTIVE;
        viewHeight = viewWidth = 100.0f;
        viewAspect = 1.0f;
        viewScale=1.0f;
		viewZoom=1.0f;
		clear=0;
		zBuffer=false;
		background=true;
		pos[0]=pos[1]=pos[2]=0.0f;
		resetShake();
	}
	
	public void tick()
	{
		if (isShaking)
		{
			// ratio falls from 1 at shake start to 0 at shakeEndTime, e.g. 0.25 s left of 0.5 s
			// gives 0.5; shakeDuration must be nonzero.
			float ratio = (shakeEndTime-CLglobals.getTotalTime())/shakeDuration;
			for (int i=0;i<2;i++)
			{
                float coord = FMath.Sin(CLmathUtil.mapRange_clamp((shakeEndTime - CLglobals.getTotalTime()) / shakeDuration, 0, 1, 0, shakeFreq[i] * (float)Math.PI));
				// Amplitude shrinks with the square of the ratio: dist 10 at ratio 0.5 gives 2.5,
				// so the shake eases out.
				float distortion = ratio*ratio*shakeDist[i];
				shakeOffset[i] = CLmathUtil.mapRange_clamp(coord,-1,1,-distortion,distortion);
			}
			
			if (CLglobals.getTotalTime()>shakeEndTime)
				isShaking=false;
		}
		else
		{
			isShaking=false;
		}
		
		// Perspective uses a fixed 60° field of view, near 5 and far 10000; orthographic has top
		// 0, so y grows downward, and e.g. width 960 at scale 2, zoom 1 spans 480 units.
		if (camType == e_camType.CAMTYPE_PERSPECTIVE)
			matrix = Matrix4.Perspective(60.0f*FMath.PI/180.0f,viewAspect,5,10000);
		else
			matrix = Matrix4.Ortho( 0, viewWidth/(viewScale*viewZoom),
									viewHeight/(viewScale*viewZoom), 0,
									5.0f, 10000.0f);
									
		if (rotZ!=0.0) matrix *= Matrix4.RotationZ(rotZ);
		// Position and shake offset are negated so the scene moves opposite to the camera; only x
		// and y are shaken.
		matrix *= Matrix4.Translation(-pos[0]-shakeOffset[0],-pos[1]-shakeOffset[1],-pos[2]);
	}
	
	public void render()
	{
		CLglobals.graphics.SetViewport(0, 0, (int)viewWidth, (int)viewHeight);
		CLglobals.graphics.SetScissor(0, 0, (int)viewWidth, (int)viewHeight);
		
		CLgl.enableDepthTest(zBuffer);
	}
	
    public void beginShake(float duration, float dist, float distVar, float frequency, float freqVar)
	{
   		shakeDuration = duration;
		shakeEndTime = CLglobals.getTotalTime() + shakeDuration;
		
		// The sign of each random adjustment comes from the parity of a separate randomInt call,
		// so amplitude lies within dist±distVar, e.g. 6..10 for dist 8 and distVar 2.
		for (int i=0;i<2;i++)
		{
			float distAdjust = CLglobals.randomFloat()*distVar;
			float frequencyAdjust = CLglobals.randomFloat()*freqVar*duration;
			shakeDist[i]=dist+(CLglobals.randomInt()%2==0 ? distAdjust : -distAdjust);
			shakeFreq[i]=frequency*duration + (CLglobals.randomInt()%2==0 ? frequencyAdjust : -frequencyAdjust);
		}
		
		isShaking = true;
	}
	
	public void resetShake()
	{
		shakeDuration=shakeEndTime=0.0f;
		shakeFreq[0]=shakeFreq[1]=0.0f;
		shakeDist[0]=shakeDist[1]=0.0f;
		shakeOffset[0]=shakeOffset[1]=0.0f;
		isShaking = false;
	}
	
	public float getViewAspect() { return viewAspect; }
    public void _setViewSize(float w, float h)
	{
		viewWidth=w;
		viewHeight=h;
		// h must be nonzero; e.g. 960×544 gives about 1.76 for the perspective projection.
		viewAspect=viewWidth/viewHeight;
	}
    public void setViewScale(float s)
	{
		viewScale=s;
	}
    public void setViewZoom(float z)
	{
		viewZoom=z;
	}
	
    public float[] getPos() { return pos; }
    /// <summary>
    /// Omitting _rotZ resets rotation to 0.
    /// </summary>
    public void setPos(float x,float y,float z,float _rotZ = 0.0f) { pos[0]=x;pos[1]=y;pos[2]=z;rotZ=_rotZ; }
	
	
	// coordinate functions
	public void getScreenPosFromWorldPos(float[] screenPos,float[] worldPos)
	{
		// Uses position and viewScale only, ignoring zoom, rotation and shake; e.g. pos x 100,
		// world x 150, scale 2 gives 100.
		screenPos[0]=(worldPos[0]-pos[0])*viewScale;
		screenPos[1]=(worldPos[1]-pos[1])*viewScale;
	}
	public void getScreenDeltaFromWorldDelta(float[] screenDelta,float[] worldDelta)
	{
		screenDelta[0]=worldDelta[0]*viewScale;
		screenDelta[1]=worldDelta[1]*viewScale;
	}
	
	public void getWorldPosFromScreenPos(float[] worldPos,float[] screenPos)
	{
		// Inverse of getScreenPosFromWorldPos; viewScale must be nonzero.
		worldPos[0]=pos[0]+screenPos[0]/viewScale;
		worldPos[1]=pos[1]+screenPos[1]/viewScale;
	}
	public void getWorldDeltaFromScreenDelta(float[] worldDelta,float[] screenDelta)
	{
		worldDelta[0]=screenDelta[0]/viewScale;
		worldDelta[1]=screenDelta[1]/viewScale;
	}
	
	public bool isBackground() { return background; }
	
	public Matrix4 getMatrix() { return matrix; }
	
	public void setCamType(e_camType ct) { camType=ct; }
    public void setClear(uint c) { clear=c; }
	public void setZBuffer(bool enabled) { zBuffer=enabled; }
	public void setBackground(bool b) { background=b; }
	
	public float[] getShakeOffset() { return shakeOffset; }
}
