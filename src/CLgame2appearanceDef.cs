/*
 * Describes how a sprite is drawn and how it collides: a texture file, a pixel size, the UV
 * rectangle of the first animation frame, the frame count, layout and speed, a facing mode and a
 * collision shape. unpackV1, unpackV2 and unpackV3 fill these from a bit stream in successively
 * richer layouts, and the older readers set defaults for the fields their layout lacks.
 * getTextureCoordsAtTime and getTextureCoordsForFrameIndex step the base UV rectangle across a
 * grid of frames to give one frame's UVs. free clears the texture name and the saveable flag so a
 * pooled node can be handed out again.
 */
using System;

public class CLgame2appearanceDef : CLassetListNodeTemplate, CLIfreeable
{
	public enum e_facingMode
	{
		FACINGMODE_FIXED,
		FACINGMODE_FACE_MOVEMENTDIR,
		FACINGMODE_FACE_TARGET,
	};

	public enum e_collisionType
	{
		COLLISIONTYPE_DEFAULT,
		COLLISIONTYPE_CIRCLE,
		COLLISIONTYPE_OFFSET_CIRCLE,
		COLLISIONTYPE_RECTANGLE,
		COLLISIONTYPE_OFFSET_RECTANGLE,
		COLLISIONTYPE_ROTATED_RECTANGLE,
		COLLISIONTYPE_OFFSET_ROTATED_RECTANGLE,
	};

	/// <summary>
	/// Appearance-def lookups match on this flag as well as the ID, so a saveable and an unsaveable
	/// def can share one ID.
	/// </summary>
	private bool saveable;

	private string textureFilename;

	private int width;
	private int height; //px

	/// <summary>
	/// (s1,t1) and (s2,t2) are opposite corners of frame 0; the width s2-s1 and height t2-t1 are
	/// also the step from one frame to the next in the sheet.
	/// </summary>
	private float s1; 
	private float t1;

	private float s2;
	private float t2;

	/// <summary>
	/// totalFrames is used as an integer modulus in getTextureCoordsAtTime, so it must not be zero
	/// there.
	/// </summary>
	private int totalFrames;
	private int framesPerRow;
	private float framesPerSecond;

	private e_facingMode facingMode;
	private float fixedDirDeg;

	private e_collisionType collisionType;
	private float collisionOffsetX; //px (or polyPts)
	private float collisionOffsetY;
	private float collisionHalfWidth;
	private float collisionHalfHeight;

	//default constructor of CLgame2appearanceDef
	public CLgame2appearanceDef()
	{
		setName("unnamed_CLgame2appearanceDef");
		saveable = true;

		textureFilename = null;

		width = height = 0;
		s1 = t1 = s2 = t2 = 0.0f;

		totalFrames = 1;
		framesPerRow = 1;
		framesPerSecond = 1.0f;

		facingMode = e_facingMode.FACINGMODE_FIXED;
		fixedDirDeg = 270.0f;

		collisionType = e_collisionType.COLLISIONTYPE_DEFAULT;
		collisionOffsetX = 0.0f;
		collisionOffsetY = 0.0f;
		collisionHalfWidth = 0.0f;
		collisionHalfHeight = 0.0f;
	}

	/// <summary>
	/// Frame, facing and collision values also carry over to the next use until an unpack
	/// overwrites them.
	/// </summary>
	public void free()
	{
		saveable = true;

		if (textureFilename != null)
			textureFilename = null;
		//no change to size/UVmapping.
	}

	public bool isSaveable()
	{
		return saveable;
	}

	public string getTextureFilename()
	{
		return textureFilename;
	}

	public int getWidth()
	{
		return width;
	}

	public int getHeight()
	{
		return height;
	}

	public float getS1()
	{
		return s1;
	}

	public float getT1()
	{
		return t1;
	}

	public float getS2()
	{
		return s2;
	}

	public float getT2()
	{
		return t2;
	}

	public int getTotalFrames()
	{
		return totalFrames;
	}

	public int getFramesPerRow()
	{
		return framesPerRow;
	}

	public float getFramesPerSecond()
	{
		return framesPerSecond;
	}

	public e_facingMode getFacingMode()
	{
		return facingMode;
	}

	public float getFixedDirDeg()
	{
		return fixedDirDeg;
	}

	public float getFixedDirRad()
	{
		// Converts degrees to radians, e.g. 90 gives about 1.571.
		return fixedDirDeg * (float)Math.PI / 180.0f;
	}

	public e_collisionType getCollisionType()
	{
		return collisionType;
	}

	public float getCollisionOffsetX()
	{
		return collisionOffsetX;
	}

	public float getCollisionOffsetY()
	{
		return collisionOffsetY;
	}

	public float getCollisionHalfWidth()
	{
		return collisionHalfWidth;
	}

	public float getCollisionHalfHeight()
	{
		return collisionHalfHeight;
	}


	public void setSaveable(bool s)
	{
		saveable = s;
	}

	public void setSize(int w, int h)
	{
		width = w;
		height = h;
	}

	public void setS1(float val)
	{
		s1 = val;
	}

	public void setS2(float val)
	{
		s2 = val;
	}

	public void setT1(float val)
	{
		t1 = val;
	}

	public void setT2(float val)
	{
		t2 = val;
	}

	public void setTotalFrames(int val)
	{
		totalFrames = val;
	}

	public void setFramesPerRow(int val)
	{
		// The clamp keeps the divisions in the texture-coordinate methods off zero: 0 or a
		// negative value becomes 1.
		framesPerRow = Math.Max(1, val);
	}

	public void setFramesPerSecond(float val)
	{
		framesPerSecond = val;
	}

	public void setCollisionType(e_collisionType ct)
	{
		collisionType = ct;
	}

	public void setCollisionOffsetX(float val)
	{
		collisionOffsetX = val;
	}

	public void setCollisionOffsetY(float val)
	{
		collisionOffsetY = val;
	}

	public void setCollisionHalfWidth(float val)
	{
		collisionHalfWidth = val;
	}

	public void setCollisionHalfHeight(float val)
	{
		collisionHalfHeight = val;
	}

	public void setTextureDetails(string filename, float _s1, float _t1, float _s2, float _t2)
	{
		textureFilename = filename;
		s1 = _s1;
		t1 = _t1;
		s2 = _s2;
		t2 = _t2;
	}

	public void setFacingMode(e_facingMode fm)
	{
		facingMode = fm;
	}

	public void setFacingModeFixed(float _fixedDirDeg)
	{
		facingMode = e_facingMode.FACINGMODE_FIXED;
		fixedDirDeg = _fixedDirDeg;
	}

	//Populates a CLtextureCoords struct (ret) with the appearance at time 't'
	//if mirrorX is true, opposite corners are UV-mapped.
	public void getTextureCoordsAtTime(float time, CLtextureCoords ret, bool mirrorX=false)
	{
		// Time is truncated to a whole frame and wrapped. Example: time 2.5, 4 fps, 6 frames, 4
		// per row gives (int)10 % 6 = 4, so hiFrame 1 and loFrame 0, the first frame of the second
		// row.
		int frameNum = ((int)(time*framesPerSecond)) % totalFrames;
		int hiFrame = frameNum / framesPerRow;
		int loFrame = frameNum % framesPerRow;

		// Each frame is offset from frame 0 by whole multiples of its width (column) and height
		// (row), so frames must sit edge to edge, left to right and row after row.
		ret.s1 = 									   s1 + (s2-s1)*loFrame;
		ret.t1 = 									   t1 + (t2-t1)*hiFrame;
		ret.s2 = 									   s2 + (s2-s1)*loFrame;
		ret.t2 = 									   t2 + (t2-t1)*hiFrame;

		// Swapping only s1 and s2 flips the image horizontally; the t values are untouched.
		if (mirrorX)
		{
			float temp = ret.s2;
			ret.s2 = ret.s1;
			ret.s1 = temp;
		}
	}

	//As above, but uses a specified frame index (instead of a time)
	public void getTextureCoordsForFrameIndex(int frameIndex, CLtextureCoords ret, bool mirrorX = false)
	{
		// Unlike the time-based version there is no wrap by totalFrames, so the caller must pass
		// an index inside the sheet.
		int hiFrame = frameIndex / framesPerRow;
		int loFrame = frameIndex % framesPerRow;
		ret.s1 = 										s1 + (s2 - s1)*loFrame;
		ret.t1 = 										t1 + (t2 - t1)*hiFrame;
		ret.s2 = 										s2 + (s2 - s1)*loFrame;
		ret.t2 = 										t2 + (t2 - t1)*hiFrame;

		if (mirrorX)
		{
			float temp = ret.s2;
			ret.s2 = ret.s1;
			ret.s1 = temp;
		}
	}

	/// <summary>
	/// The oldest layout carries no animation or collision data, so the def becomes a single static
	/// frame with default collision.
	/// </summary>
	public bool unpackV1(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);	// myID & name

		textureFilename = bitStream.readString();

		// These locals shadow the fields and are stored through setSize; each takes 12 bits, so
		// 0..4095 px.
		int width = ((int)bitStream.readUnsignedBits(12));
		int height = ((int)bitStream.readUnsignedBits(12));
		setSize(width,height);

		setS1(bitStream.readFloat8());
		setT1(bitStream.readFloat8());
		setS2(bitStream.readFloat8());
		setT2(bitStream.readFloat8());

		setTotalFrames(1);

		setFramesPerRow(1);
		setFramesPerSecond(1.0f);

		// The fixed direction is in the stream only in fixed facing mode; in other modes
		// fixedDirDeg keeps whatever value the node already held.
		setFacingMode((e_facingMode)(int)bitStream.readUnsignedBits(4));				//facingMode
		if (getFacingMode() == e_facingMode.FACINGMODE_FIXED)
			setFacingModeFixed(bitStream.readFloat8());	//fixedDirDeg

		setCollisionType(e_collisionType.COLLISIONTYPE_DEFAULT);
		setCollisionOffsetX(0.0f);
		setCollisionOffsetY(0.0f);
		setCollisionHalfWidth(0.0f);
		setCollisionHalfHeight(0.0f);

		return true;
	}

    /// <summary>
    /// Adds the frame count (6 bits, 0..63), frames per row (5 bits, clamped to at least 1) and
    /// frame rate after the UVs; collision still takes defaults.
    /// </summary>
    public bool unpackV2(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);	// myID & name
		
		textureFilename = bitStream.readString();

		int width = ((int)bitStream.readUnsignedBits(12));
		int height = ((int)bitStream.readUnsignedBits(12));
		setSize(width,height);

		setS1(bitStream.readFloat8());
		setT1(bitStream.readFloat8());
		setS2(bitStream.readFloat8());
		setT2(bitStream.readFloat8());

		setTotalFrames((int)bitStream.readUnsignedBits(6));
		setFramesPerRow((int)bitStream.readUnsignedBits(5));
		setFramesPerSecond(bitStream.readFloat8());

		setFacingMode((e_facingMode)(int)bitStream.readUnsignedBits(4));				//facingMode
		if (getFacingMode() == e_facingMode.FACINGMODE_FIXED)
			setFacingModeFixed(bitStream.readFloat8());	//fixedDirDeg

		setCollisionType(e_collisionType.COLLISIONTYPE_DEFAULT);
		setCollisionOffsetX(0.0f);
		setCollisionOffsetY(0.0f);
		setCollisionHalfWidth(0.0f);
		setCollisionHalfHeight(0.0f);

		return true;
	}

	public bool unpackV3(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);	// myID & name
		
		textureFilename = bitStream.readString();

		int width = ((int)bitStream.readUnsignedBits(12));
		int height = ((int)bitStream.readUnsignedBits(12));
		setSize(width,height);

		setS1(bitStream.readFloat8());
		setT1(bitStream.readFloat8());
		setS2(bitStream.readFloat8());
		setT2(bitStream.readFloat8());

		setTotalFrames((int)bitStream.readUnsignedBits(6));
		setFramesPerRow((int)bitStream.readUnsignedBits(5));
		setFramesPerSecond(bitStream.readFloat8());

		setFacingMode((e_facingMode)(int)bitStream.readUnsignedBits(4));				//facingMode
		if (getFacingMode() == e_facingMode.FACINGMODE_FIXED)
			setFacingModeFixed(bitStream.readFloat8());	//fixedDirDeg

		// The collision type takes 4 bits, and the offsets are present only for the offset circle
		// and offset rectangle types; every other type gets a zero offset.
		setCollisionType((e_collisionType)(int)bitStream.readUnsignedBits(4));
		if (getCollisionType() == e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE ||
			getCollisionType() == e_collisionType.COLLISIONTYPE_OFFSET_RECTANGLE)
		{
			setCollisionOffsetX(bitStream.readFloat8());
			setCollisionOffsetY(bitStream.readFloat8());
		}
		else
		{
			setCollisionOffsetX(0.0f);
			setCollisionOffsetY(0.0f);
		}

		// Half extents follow for any type other than the default, so the reads must keep this
		// order to stay in step with the stream.
		if (getCollisionType() != e_collisionType.COLLISIONTYPE_DEFAULT)
		{
			setCollisionHalfWidth(bitStream.readFloat8());
			setCollisionHalfHeight(bitStream.readFloat8());
		}
		else
		{
			setCollisionHalfWidth(0.0f);
			setCollisionHalfHeight(0.0f);
		}

		return true;
	}
}
