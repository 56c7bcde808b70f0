/*
 * Draws a text string as one textured quad per character, with each quad animated on its own.
 * CLfancyTextInstance asks the font for character and line counts and sizes, then allocates one
 * CLfancyTextCharacter, four vertices and six indices per character, and has
 * font.setupFancyTextInstance fill the characters. Its startMovement gives each character a
 * movement type and a staggered start time. Each frame, tick advances every character and rebuilds
 * the corner positions, and render uploads the arrays and draws, so tick must run before render
 * for corners to have x and y. CLuiFancyText wraps one instance as a UI element.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

/// <summary>
/// Per-character animation state. The base and texture fields are not set in this class;
/// startMovement derives the current and target values from the base ones.
/// </summary>
public class CLfancyTextCharacter
{
	// Fancy stuff to animate the text
	
	public e_movementType movementType;
	/// <summary>
	/// Seconds since the movement started. The instance passes negative start values, so later
	/// characters run the same curve delayed.
	/// </summary>
	public float          movementTime;
	/// <summary>
	/// Adopted only when DROP_FROM_TOP finishes; the other movement types ignore it.
	/// </summary>
	public e_movementType nextMovementType;
	
	// Original position and size - this is fixed
	
	public float baseMidPosX;
	public float baseMidPosY;
	public float baseHalfWidth;
	public float baseHalfHeight;
	
	public float texCoordS1;
	public float texCoordT1;
	public float texCoordS2;
	public float texCoordT2;
	
	public uint rgba;
	
	// Current animated position and size
	
	public float currentMidPosX;
	public float currentMidPosY;
	public float currentHalfWidth;
	public float currentHalfHeight;
	public float currentAngleRad;
	
	/// <summary>
	/// Values the animation moves toward; the angle is recomputed every tick for WIGGLE and the
	/// WAVE types.
	/// </summary>
	public float targetMidPosX;
	public float targetMidPosY;
	public float targetHalfWidth;
	public float targetHalfHeight;
	public float targetAngleRad;
	
	// Methods
	
	public void startMovement (e_movementType _movementType, float _movementTime, e_movementType _nextMovementType = e_movementType.MOVEMENTTYPE_NONE)
	{
		movementType     = _movementType;
		movementTime     = _movementTime;
		nextMovementType = _nextMovementType;
		
		float tmp;;
		
		// Every case resets the current values to base, so restarting drops any offset in
		// progress. DROP_FROM_TOP instead starts Y at -50, and the WAVE cases set the target
		// half-size to 1.75 times base (half-width 8 gives 14), which tick blends toward.
		switch (movementType)
		{
		case e_movementType.MOVEMENTTYPE_NONE:
			targetMidPosX    = currentMidPosX  = tmp = baseMidPosX;
			targetMidPosY    = currentMidPosY  = tmp = baseMidPosY;
			targetHalfWidth  = currentHalfWidth  = tmp = baseHalfWidth;
			targetHalfHeight = currentHalfHeight = tmp = baseHalfHeight;
			targetAngleRad   = currentAngleRad        = tmp = 0.0f;
			break;
			
		case e_movementType.MOVEMENTTYPE_WIGGLE:
			targetMidPosX    = currentMidPosX  = tmp = baseMidPosX;
			targetMidPosY    = currentMidPosY  = tmp = baseMidPosY;
			targetHalfWidth  = currentHalfWidth  = tmp = baseHalfWidth;
			targetHalfHeight = currentHalfHeight = tmp = baseHalfHeight;
			targetAngleRad   = currentAngleRad        = tmp = 0.0f;
			break;
			
		case e_movementType.MOVEMENTTYPE_DROP_FROM_TOP:
			targetMidPosX    = currentMidPosX  = tmp = baseMidPosX;
			targetMidPosY    = baseMidPosY;
			currentMidPosY   = -50.0f;
			targetHalfWidth  = currentHalfWidth  = tmp = baseHalfWidth;
			targetHalfHeight = currentHalfHeight = tmp = baseHalfHeight;
			targetAngleRad   = currentAngleRad        = tmp = 0.0f;
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT:
		case e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT:
		case e_movementType.MOVEMENTTYPE_WAVE_FROM_MIDDLE:
		case e_movementType.MOVEMENTTYPE_WAVE_TO_MIDDLE:
			targetMidPosX    = currentMidPosX  = tmp = baseMidPosX;
			targetMidPosY    = currentMidPosY  = tmp = baseMidPosY;
			currentHalfWidth  = baseHalfWidth;
			targetHalfWidth  = baseHalfWidth * 1.75f;
			currentHalfHeight = baseHalfHeight;
			targetHalfHeight = baseHalfHeight * 1.75f;
			targetAngleRad   = currentAngleRad        = tmp = 0.0f;
			break;
		}
	}
	
	public void tick()
	{
		// Frame delta is added every tick, so negative start times count up toward zero before the
		// curve's first phase.
		movementTime += CLglobals.getDeltaTotalTime();
		
		float tmp, diff;
		
		switch (movementType)
		{
		case e_movementType.MOVEMENTTYPE_NONE:
			break;
			
		case e_movementType.MOVEMENTTYPE_WIGGLE:
			if (movementTime > 1.0f)
				movementTime -= 1.0f;
			
			// One sine period per second, mapped to plus or minus 10 degrees (about 0.1745 rad).
			// At movementTime 0.25 the phase is π/2, the sine is 1 and the target is +0.1745.
			tmp = FMath.Sin( CLmathUtil.mapRange_clamp( movementTime, 0.0f, 1.0f, 0.0f, FMath.PI * 2.0f));
			targetAngleRad = CLmathUtil.mapRange_clamp( tmp, -1.0f, 1.0f, -10.0f * FMath.PI * 2.0f / 360.0f, 10.0f * FMath.PI * 2.0f / 360.0f);
			
			// Takes the shorter way round by wrapping the difference into [-π, π], then closes 20%
			// of the gap per tick; from 0 toward 0.1745 the first tick gives 0.0349. The step is
			// per frame, not scaled by delta time.
			diff = targetAngleRad - currentAngleRad;
			while (diff > FMath.PI)  diff -= FMath.PI * 2.0f;
			while (diff < -FMath.PI) diff += FMath.PI * 2.0f;
			currentAngleRad += 0.2f * diff;
			while (currentAngleRad > FMath.PI)  currentAngleRad -= FMath.PI * 2.0f;
			while (currentAngleRad < -FMath.PI) currentAngleRad += FMath.PI * 2.0f;
			break;
			
		case e_movementType.MOVEMENTTYPE_DROP_FROM_TOP:
			// Three phases: a 0.6 s eased fall from -50, a 0.35 s bounce back toward -50 by a
			// quarter of the distance, and a 0.2 s bounce of a tenth. With target 100 the bounce
			// peaks are 100 + 0.25 × (-150) = 62.5 and 100 + 0.1 × (-150) = 85.
			if (movementTime < 0.6f)
			{
				// 1 - cos starts slow and speeds up. At 0.3 s the angle is π/4 and tmp is about
				// 0.293, so with target 100, Y is about -50 + 0.293 × 150 ≈ -6.
				tmp = 1.0f - FMath.Cos( CLmathUtil.mapRange_clamp( movementTime, 0.0f, 0.6f, 0.0f, FMath.PI / 2.0f));
				currentMidPosY = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, -50.0f, targetMidPosY);
			}
			else if (movementTime < 0.6f + 0.35f)
			{	
				tmp = FMath.Sin( CLmathUtil.mapRange_clamp( movementTime - 0.6f, 0.0f, 0.35f, 0.0f, FMath.PI));
				currentMidPosY = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, targetMidPosY, targetMidPosY + 0.25f * (-50.0f - targetMidPosY));
			}
			else
			{
				tmp = FMath.Sin( CLmathUtil.mapRange_clamp( movementTime - 0.6f - 0.35f, 0.0f, 0.2f, 0.0f, FMath.PI));
				currentMidPosY = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, targetMidPosY, targetMidPosY + 0.1f * (-50.0f - targetMidPosY));
				// After 1.15 s the last bounce's sine has come back to zero, so Y rests at the
				// target before the switch. movementTime is not reset, so the next type continues
				// from about 1.15.
				if (movementTime > 0.6f + 0.35f + 0.2f)
					movementType = nextMovementType;
			}
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT:
		case e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT:
		case e_movementType.MOVEMENTTYPE_WAVE_FROM_MIDDLE:
		case e_movementType.MOVEMENTTYPE_WAVE_TO_MIDDLE:
			// Over the first half-second the sine rises from 0 to 1 and back to 0, so the
			// character swells to the 1.75× target at 0.25 s and returns to base size.
			tmp = FMath.Sin( CLmathUtil.mapRange_clamp( movementTime, 0.0f, 1.0f, 0.0f, FMath.PI * 2.0f));
			
			currentHalfWidth  = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, baseHalfWidth, targetHalfWidth);
			currentHalfHeight = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, baseHalfHeight, targetHalfHeight);
			
			// Only LEFT_TO_RIGHT tilts positive; every other wave type tilts -20 degrees. For the
			// middle-based waves the instance hands characters only the two directional types.
			targetAngleRad = CLmathUtil.mapRange_clamp( tmp, 0.0f, 1.0f, 0.0f,
					(movementType == e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT ?
					 20.0f * FMath.PI * 2.0f / 360.0f : -20.0f * FMath.PI * 2.0f / 360.0f));
			diff = targetAngleRad - currentAngleRad;
			while (diff > FMath.PI)  diff -= FMath.PI * 2.0f;
			while (diff < -FMath.PI) diff += FMath.PI * 2.0f;
			currentAngleRad += 0.2f * diff;
			while (currentAngleRad > FMath.PI)  currentAngleRad -= FMath.PI * 2.0f;
			while (currentAngleRad < -FMath.PI) currentAngleRad += FMath.PI * 2.0f;
			break;
		}
	}
}

/// <summary>
/// Keeps parallel arrays for four vertices per character, ordered top-left, top-right, bottom-left,
/// bottom-right, drawn as triangles (0,1,2) and (1,2,3).
/// </summary>
public class CLfancyTextInstance
{
	// Initial setup
	
	private e_movementType   movementType;
	private float            movementTime;
	private e_movementType   nextMovementType;
	
	private CLfont           font;
	private string           text;
	
	private float            x, y;
	/// <summary>
	/// fontSize divided by the font's line height; fontSize 32 with a line height of 64 gives 0.5.
	/// </summary>
	private float            scale;
	private e_horizontalJustification horizontalJustification;
	private e_verticalJustification   verticalJustification;
	private uint rgba;
	
	private float            width, height;
	
	private int              numLines;
	private float[]          lineWidths;
	private float[]          lineHeights;
	
	private int              numCharacters;
	
	// GL stuff - allocated on demand
	
	private int numVertices;
	
	/// <summary>
	/// Character i owns vertices 4i to 4i+3 and element indices 6i to 6i+5.
	/// </summary>
	private CLfancyTextCharacter[] characters;
	
	private VertexBuffer vertices;
	
	private float[] positions;
	private float[] textureCoordinates;
	private byte[]  colors;
	
	private ushort[] elementIndices;
	
	public CLfancyTextInstance (CLfont _font, string _text, float _x, float _y, float fontSize, uint _color,
		e_horizontalJustification _horizontalJustification = e_horizontalJustification.LEFTJUSTIFIED,
		e_verticalJustification   _verticalJustification   = e_verticalJustification.TOPJUSTIFIED)
	{
		movementType = e_movementType.MOVEMENTTYPE_NONE;
		movementTime = 0.0f;
		
		font = _font;
		text = _text;
		
		// The counts must come first: numLines sizes the line arrays and numCharacters sizes every
		// GL array.
		font.calcNumCharsAndLines( text, out numCharacters, out numLines);
		
		characters = null;
		vertices = null;
		elementIndices = null;
		numVertices = 0;
		
		x = _x;
		y = _y;
		scale = fontSize / font.getLineHeight();
		horizontalJustification = _horizontalJustification;
		verticalJustification   = _verticalJustification;
		rgba  = _color;
		
		width  = 0.0f;
		height = 0.0f;
		
		lineWidths = new float[numLines];
		lineHeights = new float[numLines];
		// Scale times line height gives back fontSize, so the size is measured at the requested
		// pixel size.
		font.calcSize( text, scale * (float)font.getLineHeight(), out width, out height, lineWidths, lineHeights);
		
		allocGLarrays();
		// Must follow allocGLarrays, which creates the characters it fills, and precede the loop
		// below, which copies their texture coordinates.
		font.setupFancyTextInstance( this);
		
		for (int i=0; i < numCharacters; ++i)
		{
			int iBase = 4 * i;
			int iEleBase = 6 * i;
			
			CLfancyTextCharacter character = characters[i];
			
			// Vertex 0 takes (S1,T1), vertex 1 (S2,T1), vertex 2 (S1,T2) and vertex 3 (S2,T2),
			// matching the corner order that tick writes.
			textureCoordinates[2*(iBase+2) + 0] = textureCoordinates[2*iBase + 0] = character.texCoordS1;
			textureCoordinates[2*(iBase+3) + 0] = textureCoordinates[2*(iBase+1) + 0] = character.texCoordS2;
			textureCoordinates[2*iBase + 1] = textureCoordinates[2*(iBase+1) + 1] = character.texCoordT1;
			textureCoordinates[2*(iBase+2) + 1] = textureCoordinates[2*(iBase+3) + 1] = character.texCoordT2;
			
			for (int v=0; v < 4; ++v)
			{
				// positions are updated every frame, we just want to get them 'out of the way' for now
				positions[(iBase+v)*3 + 2] = -5000.0f;

				// The colour is unpacked from the high byte down, so 0xFF8000FF gives 255, 128, 0,
				// 255; the UByte4N format normalises these to 0 to 1.
				colors[(iBase+v)*4 + 0] = (byte)((rgba >> 24) & 255);
				colors[(iBase+v)*4 + 1] = (byte)((rgba >> 16) & 255);
				colors[(iBase+v)*4 + 2] = (byte)((rgba >> 8) & 255);
				colors[(iBase+v)*4 + 3] = (byte)((rgba >> 0) & 255);
			}
			
			// Indices are ushort, so the largest vertex index 4n-1 must stay within 65535, which
			// means at most 16384 characters.
			elementIndices[iEleBase + 0] = (ushort)(iBase+0);
			elementIndices[iEleBase + 1] = (ushort)(iBase+1);
			elementIndices[iEleBase + 2] = (ushort)(iBase+2);
			elementIndices[iEleBase + 3] = (ushort)(iBase+1);
			elementIndices[iEleBase + 4] = (ushort)(iBase+2);
			elementIndices[iEleBase + 5] = (ushort)(iBase+3);
		}
	}
	
	/// <summary>
	/// Drops the references. After this, characters is null, so tick or startMovement must not be
	/// called on this instance.
	/// </summary>
	public void free ()
	{
		freeTextAndLineSizes();
		freeGLarrays();
	}
	
	private void freeTextAndLineSizes ()
	{
		if (text != null)
			text = null;
		
		if (lineWidths != null)
			lineWidths = null;
		
		if (lineHeights != null)
			lineHeights = null;
	}
	
	private void freeGLarrays ()
	{
		if (characters != null)
		{
			for (int i=0; i < numCharacters; ++i)
				characters[i] = null;
			characters = null;
		}
		
		if (vertices != null)
			vertices = null;
		
		if (elementIndices != null)
			elementIndices = null;
		
		numVertices = 0;
	}
	
	/// <summary>
	/// Frees first so a second call replaces the arrays. The three vertex streams match positions
	/// (Float3), texture coordinates (Float2) and colours (UByte4N) by index.
	/// </summary>
	private void allocGLarrays ()
	{
		freeGLarrays();
		
		numVertices = numCharacters * 4;
		
		characters = new CLfancyTextCharacter[ numCharacters];
		for (int i=0; i < numCharacters; ++i)
			characters[i] = new CLfancyTextCharacter();
		
		vertices                = new VertexBuffer( numVertices, numCharacters * 6, new VertexFormat[]{VertexFormat.Float3, VertexFormat.Float2, VertexFormat.UByte4N});
		
		positions               = new float[numVertices * 3];
		textureCoordinates      = new float[numVertices * 2];
		colors                  = new byte[ numVertices * 4];
		
		elementIndices          = new ushort[numCharacters * 6];
	}
	
	public string getText ()
	{
		return text;
	}
	
	public float getX ()
	{
		return x;
	}
	
	public float getY ()
	{
		return y;
	}
	
	public float getScale ()
	{
		return scale;
	}
	
	public e_horizontalJustification getHorizontalJustification ()
	{
		return horizontalJustification;
	}
	
	public e_verticalJustification getVerticalJustification ()
	{
		return verticalJustification;
	}
	
	public uint getColor ()
	{
		return rgba;
	}
	
	public float getWidth ()
	{
		return width;
	}
	
	public float getHeight ()
	{
		return height;
	}
	
	public float[] getLineWidths ()
	{
		return lineWidths;
	}
	
	public float[] getLineHeights ()
	{
		return lineHeights;
	}
	
	/// <summary>
	/// Returns the live array, so changes to its characters show up at the next tick and render.
	/// </summary>
	public CLfancyTextCharacter[] getCharacters_writable()
	{
		return characters;
	}
	
	/// <summary>
	/// Start times are staggered by 0.1 s per character so the effect ripples along the text; with
	/// 5 characters left to right they get 0, -0.1, -0.2, -0.3 and -0.4. WIGGLE puts odd characters
	/// half a period ahead so neighbours swing opposite ways. WIGGLE and NONE do not pass on
	/// nextMovementType.
	/// </summary>
	public void startMovement (e_movementType _movementType, float _movementTime, e_movementType _nextMovementType = e_movementType.MOVEMENTTYPE_NONE)
	{
		movementType     = _movementType;
		movementTime     = _movementTime;
		nextMovementType = _nextMovementType;
		
		int i;
		
		switch (movementType)
		{
		case e_movementType.MOVEMENTTYPE_NONE:
			for (i=0; i < numCharacters; ++i)
				characters[i].startMovement( movementType, 0.0f);
			break;
			
		case e_movementType.MOVEMENTTYPE_WIGGLE:
			for (i=0; i < numCharacters; ++i)
				characters[i].startMovement( movementType, (i & 1) != 0 ? 0.5f : 0.0f);
			break;
			
		case e_movementType.MOVEMENTTYPE_DROP_FROM_TOP:
			for (i=0; i < numCharacters; ++i)
				characters[i].startMovement( movementType, -0.1f * (float)i, nextMovementType);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT:
			for (i=0; i < numCharacters; ++i)
				characters[i].startMovement( movementType, -0.1f * (float)i, nextMovementType);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT:
			for (i=0; i < numCharacters; ++i)
				characters[i].startMovement( movementType, -0.1f * (float)(numCharacters - i - 1), nextMovementType);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_FROM_MIDDLE:
		{
			// With 5 characters numHalfCharacters is 3. Pairs (0,4) get a delay of 0.2 s and (1,3)
			// 0.1 s, and the middle character 2 gets both calls, the second one winning, with no
			// delay. So the middle starts first.
			int numHalfCharacters = (numCharacters + 1) / 2;
		
			for (i=0; i < (numCharacters+1) / 2; ++i)
			{	
				characters[i].startMovement( 
						e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT,
						-0.1f * (float)(numHalfCharacters - i - 1), nextMovementType);
				characters[numCharacters - i - 1].startMovement(
						e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT,
						-0.1f * (float)(numHalfCharacters - i - 1), nextMovementType);					
			}
		}
		break;
		
		case e_movementType.MOVEMENTTYPE_WAVE_TO_MIDDLE:
			// Mirrors FROM_MIDDLE: the outermost pair gets no delay and each step inward adds 0.1
			// s, so the wave closes on the centre. An odd middle character ends up as
			// RIGHT_TO_LEFT.
			for (i=0; i < (numCharacters+1) / 2; ++i)
			{
				characters[i].startMovement( 
						e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT,
						-0.1f * (float)i, nextMovementType);
				characters[numCharacters - i - 1].startMovement(
						e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT,
						-0.1f * (float)i, nextMovementType);					
			}
			break;
		}
	}
	
	/// <summary>
	/// Writes only the colours array, which takes effect at the next render. The rgba field is not
	/// changed, so getColor still returns the construction colour.
	/// </summary>
	public void setColor (uint rgba)
	{
		for (int i=0; i < numVertices; ++i)
		{
			colors[i*4 + 0] = (byte)((rgba >> 24) & 255);
			colors[i*4 + 1] = (byte)((rgba >> 16) & 255);
			colors[i*4 + 2] = (byte)((rgba >> 8) & 255);
			colors[i*4 + 3] = (byte)((rgba >> 0) & 255);
		}
	}
	
	/// <summary>
	/// After more than 4 s each wave mode restarts the next one: left to right, right to left, from
	/// middle, to middle, then back to left to right. Each restart resets the time to 0, staggers
	/// the characters again and snaps them back to base size.
	/// </summary>
	public void tick ()
	{
		movementTime += CLglobals.getDeltaTotalTime();
		
		switch (movementType)
		{
		case e_movementType.MOVEMENTTYPE_NONE:
			break;
			
		case e_movementType.MOVEMENTTYPE_WIGGLE:
			break;
			
		case e_movementType.MOVEMENTTYPE_DROP_FROM_TOP:
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT:
			if (movementTime > 4.0f)
				startMovement( e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT, 0.0f);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_RIGHT_TO_LEFT:
			if (movementTime > 4.0f)
				startMovement( e_movementType.MOVEMENTTYPE_WAVE_FROM_MIDDLE, 0.0f);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_FROM_MIDDLE:
			if (movementTime > 4.0f)
				startMovement( e_movementType.MOVEMENTTYPE_WAVE_TO_MIDDLE, 0.0f);
			break;
			
		case e_movementType.MOVEMENTTYPE_WAVE_TO_MIDDLE:
			if (movementTime > 4.0f)
				startMovement( e_movementType.MOVEMENTTYPE_WAVE_LEFT_TO_RIGHT, 0.0f);
			break;
		}
		
		for (int i=0; i < numCharacters; ++i)
		{
			CLfancyTextCharacter character = characters[i];
			character.tick();
			
			int ii = 4*i;
			
			// The exact zero test skips the trigonometry. NONE and DROP_FROM_TOP keep the angle at
			// exactly 0, while the eased wave angles may never land on zero.
			if (character.currentAngleRad == 0.0f)
			{
				// No need for rotated coordinates
				// locate top-left
				positions[(ii+0)*3 + 0] = character.currentMidPosX - character.currentHalfWidth;
				positions[(ii+0)*3 + 1] = character.currentMidPosY - character.currentHalfHeight;
				// locate top-right
				positions[(ii+1)*3 + 0] = character.currentMidPosX + character.currentHalfWidth;
				positions[(ii+1)*3 + 1] = character.currentMidPosY - character.currentHalfHeight;
				// locate bottom-left
				positions[(ii+2)*3 + 0] = character.currentMidPosX - character.currentHalfWidth;
				positions[(ii+2)*3 + 1] = character.currentMidPosY + character.currentHalfHeight;
				// locate bottom-right
				positions[(ii+3)*3 + 0] = character.currentMidPosX + character.currentHalfWidth;
				positions[(ii+3)*3 + 1] = character.currentMidPosY + character.currentHalfHeight;
			}
			else
			{
				// Need to use rotated coordinates
				// angleCos and angleSin point towards the right edge of the character (probably... consistency is what matters)
				float angleSin = FMath.Sin( character.currentAngleRad);
				float angleCos = FMath.Cos( character.currentAngleRad);
				
				float height2down = character.currentHalfHeight * angleSin;
				float height2right = character.currentHalfHeight * -angleCos;
				
				float width2right = character.currentHalfWidth * angleCos;
				float width2down = character.currentHalfWidth * angleSin;
				
				// locate top-left
				positions[(ii+0)*3 + 0] = character.currentMidPosX - width2right  + height2down;
				positions[(ii+0)*3 + 1] = character.currentMidPosY - width2down + height2right;
				
				// locate top-right
				positions[(ii+1)*3 + 0] = character.currentMidPosX + width2right  + height2down;
				positions[(ii+1)*3 + 1] = character.currentMidPosY + width2down + height2right;
				
				// locate bottom-left
				positions[(ii+2)*3 + 0] = character.currentMidPosX - width2right  - height2down;
				positions[(ii+2)*3 + 1] = character.currentMidPosY - width2down - height2right;
				
				// locate bottom-right
				positions[(ii+3)*3 + 0] = character.currentMidPosX + width2right  - height2down;
				positions[(ii+3)*3 + 1] = character.currentMidPosY + width2down - height2right;
			}
		}
	}
	
	/// <summary>
	/// Every array is uploaded again each frame. The count numVertices × 6 / 4 equals the index
	/// count, so 5 characters give 20 vertices, 30 indices and 10 triangles.
	/// </summary>
	public void render (CLcamera camera)
	{
		if (numVertices <= 0)
			return;
		
		// Prep GL to draw
		
		CLshaderManager.selectShader( CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix( camera.getMatrix());
		
		CLtextureManager.selectTexture( font.getTexID());
				
		// Set stuff up and render

		vertices.SetVertices( 0, positions);
		vertices.SetVertices( 1, textureCoordinates);
		vertices.SetVertices( 2, colors);
		vertices.SetIndices( elementIndices);
				
		CLglobals.graphics.SetVertexBuffer( 0, vertices);
		CLglobals.graphics.DrawArrays( DrawMode.Triangles, 0, numVertices * 6 / 4);
	}
}

/// <summary>
/// UI element that shows one fancy text instance placed at its handle.
/// </summary>
public class CLuiFancyText : CLuiElement
{
	private CLfancyTextInstance fancyTextInstance;
	
	public CLuiFancyText()
		: base()
	{
		fancyTextInstance = null;
	}
	
	/// <summary>
	/// Can be called more than once; a later call finds the instance already null.
	/// </summary>
	public override void free()
	{
		if (fancyTextInstance != null)
			fancyTextInstance.free();
		
		fancyTextInstance = null;
	}
	
	// Accessors
	
	public CLfancyTextInstance getFancyTextInstance ()
	{
		return fancyTextInstance;
	}
	
	// Methods
	
	public void setText (CLfont font, string text,
			uint rgba = 0xFFFFFFFF,
			float scale = 1.0f)
	{
		if (fancyTextInstance != null)
			fancyTextInstance = null;
		
		if (text != null)
		{	
			e_horizontalJustification jx;
			// Unlisted handle values fall through to left, and to top below.
			switch (handleX)
			{
			default:
			case e_handleX.HANDLE_X_LEFT:
				jx = e_horizontalJustification.LEFTJUSTIFIED;
				break;
			case e_handleX.HANDLE_X_MID:
				jx = e_horizontalJustification.CENTREJUSTIFIED;
				break;
			case e_handleX.HANDLE_X_RIGHT:
				jx = e_horizontalJustification.RIGHTJUSTIFIED;
				break;
			}
			
			e_verticalJustification jy;
			switch (handleY)
			{
			default:
			case e_handleY.HANDLE_Y_TOP:
				jy = e_verticalJustification.TOPJUSTIFIED;
				break;
			case e_handleY.HANDLE_Y_MID:
				jy = e_verticalJustification.MIDJUSTIFIED;
				break;
			case e_handleY.HANDLE_Y_BOTTOM:
				jy = e_verticalJustification.BOTTOMJUSTIFIED;
				break;
			}
			
			// The scale argument fills the constructor's fontSize slot, so the instance scale
			// becomes scale divided by the font's line height. The instance starts with
			// MOVEMENTTYPE_NONE.
			fancyTextInstance = new CLfancyTextInstance( font, text, handlePosX, handlePosY, scale, rgba, jx, jy);
		}
		else
			fancyTextInstance = null;
	}
	
	// Standard methods
	
	public override void tick ()
	{
		// An element with no text does nothing in tick or render.
		if (fancyTextInstance != null)
			fancyTextInstance.tick();
	}
	
	public override void render (CLcamera camera)
	{
		if (fancyTextInstance != null)
			fancyTextInstance.render( camera);
	}
}
