/*
 * Simulates and draws the player: a rotating capsule whose position, spin, size, health, power-up
 * timers, collected keys and face animation live in public fields that the game loop reads and
 * writes directly. reset() fills that state from the level's player-start item and a
 * screen-dependent attribute set, and builds a 28-vertex textured mesh. Each frame, handleMovement
 * moves and turns the capsule and resolves wall and moving-item hits; handleItemCollisions applies
 * pickups, checkpoints, keys and locks; tickPowerUps and tickFacialExpressions advance timers and
 * animation; updateVertices then rebuilds the mesh that renderPlayer and renderShadow draw. The
 * wall slide in handleMovement reads vertices 0 and 6 from the previous updateVertices call, so
 * the mesh must have been built at least once before movement is resolved. packCheckpoint and
 * unpackCheckpoint write and read a subset of this state in one fixed order.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLgame2player
{

	// ------------------- definitions -------------------

    public enum e_powerUpType
    {
        /// <summary>
        /// Each value doubles as an index into activePowerUps and timeUsingPowerUps, so the NONE
        /// value at 0 also gets a slot in both arrays.
        /// </summary>
        POWERUPTYPE_NONE		= 0,
        POWERUPTYPE_SLOW		= 1,
        POWERUPTYPE_FAST		= 2,
		POWERUPTYPE_FREEZE		= 3,
		POWERUPTYPE_SHRINK		= 4,
		POWERUPTYPE_GROW		= 5,
		POWERUPTYPE_REVERSE		= 6,
		POWERUPTYPE_RING_MAGNET	= 7,
        /// <summary>
        /// Must stay last: it is the count of values before it (8) and sizes the power-up arrays
        /// and the loops over them.
        /// </summary>
        POWERUP_NUM
    }

	/// <summary>
	/// Each value needs a matching expressionDefs entry; updateFacialExpressionTextureCoords falls
	/// back to the first entry (NORMAL) for any value it cannot find.
	/// </summary>
	public enum e_playerFacialExpression
	{
		PLAYER_FACIAL_EXPRESSION_NORMAL ,
		PLAYER_FACIAL_EXPRESSION_TIRED ,
		PLAYER_FACIAL_EXPRESSION_WORRIED ,
		PLAYER_FACIAL_EXPRESSION_ANGRY ,
		PLAYER_FACIAL_EXPRESSION_NORMAL_TO_BLINK ,
		PLAYER_FACIAL_EXPRESSION_BLINK_TO_NORMAL ,
		PLAYER_FACIAL_EXPRESSION_ANGRY_TO_NORMAL ,
		PLAYER_FACIAL_EXPRESSION_NORMAL_TO_WORRIED ,
		PLAYER_FACIAL_EXPRESSION_WORRIED_TO_NORMAL ,
	}

	/// <summary>
	/// Describes one face animation as a column of equally sized frames in the 2048x2048 sprite
	/// texture, all in texels: frame n spans t1 + height*n to t1 + height*(n+1), with s from s1 to
	/// s1 + width.
	/// </summary>
	private class expressionDef
	{
		public CLgame2player.e_playerFacialExpression expressionID;
		public int numFrames;
		public int direction;	// 1 for 0 -> numFrames-1, -1 for numFrames-1 -> 0
		public float s1, t1, width, height;
	}

	/// <summary>
	/// Bit flags OR'd together into the value returned by handleMovement, so one call can report
	/// more than one kind of hit.
	/// </summary>
	public const Int32 COLLISIONFLAG_BACKGROUND 	= (1<<0);
	public const Int32 COLLISIONFLAG_OBJECT 		= (1<<1);
	public const Int32 COLLISIONFLAG_SPIDER			= (1<<2);

    /// <summary>
    /// Distance from each capsule end to the collision segment's end point, and the inner lip
    /// height at normal sizes in updateVertices.
    /// </summary>
    public const float playerRenderRadius = 54.0f;
    /// <summary>
    /// Radius of the collision capsule, also reused as the shadow's Y offset in updateVertices.
    /// </summary>
    public const float playerCollisionRadius = 15.0f;

    /// <summary>
    /// World-space radius passed to checkItemsForMoveToPlayer on every tick while the ring magnet
    /// is active.
    /// </summary>
    public const float RING_MAGNET_RANGE				= 300;

    /// <summary>
    /// Capacity of the move-delta history; packCheckpoint and unpackCheckpoint also use it as the
    /// bit width for numSideHits and numCheckpointLoads, so those counters can carry at most 1023
    /// through a checkpoint.
    /// </summary>
    private const int k_maxMoveDeltas = 10;
    /// <summary>
    /// Vertex layout: 0-7 inner lips, 8-15 outer lips at the same positions, 16-19 eye quad, 20-23
    /// pupil quad, 24-27 shadow quad.
    /// </summary>
    private const int numPlayerVertices = 28;
    private const int numPlayerTriangles = 18;
    /// <summary>
    /// 18 triangles times 3: the first 48 entries draw the body (lips, eyes, pupils) and the last 6
    /// draw the shadow.
    /// </summary>
    private const int numPlayerIndices = 54;


    /// <summary>
    /// reset() chooses between these by screen height; the two sets differ mainly in size,
    /// regeneration, sensitivity and speed tuning.
    /// </summary>
    public enum e_playerAttributeSet
    {
        PLAYER_ATTRIBUTE_SET_TABLET,
        PLAYER_ATTRIBUTE_SET_PHONE
    }

	// ------------------- member vars -------------------

    public playerAttributes currentPlayerAttributes = new playerAttributes();

	/// <summary>
	/// World position of the capsule centre; transformPoint places every mesh vertex and collision
	/// point around it.
	/// </summary>
	public float playerPosX;
	public float playerPosY;
	/// <summary>
	/// Radians, kept in the range -PI to PI by the wrap loops in handleMovement.
	/// </summary>
	public float playerAngle;

	/// <summary>
	/// Per-call displacement added straight onto the position in handleMovement, without a
	/// deltaTime factor; wantToMoveCalcAverage fills it and a collision zeroes it.
	/// </summary>
	public float wantToMoveX;
	public float wantToMoveY;
	/// <summary>
	/// Extra displacement added on top of wantToMove; handleMovement multiplies it by 0.8 on each
	/// call, and a collision resets its length to 3.5.
	/// </summary>
	public float forceMoveX;
	public float forceMoveY;
	/// <summary>
	/// Set to the item's position when the destination or a lock with a matching key is touched.
	/// </summary>
	public float forceTargetPosX;
	public float forceTargetPosY;

	/// <summary>
	/// Starts at 4 degrees in radians; scaled by 8 while a lock is unlocking and divided back
	/// afterwards.
	/// </summary>
	public float rotateAcceleration;
	/// <summary>
	/// Actual spin applied to playerAngle in handleMovement; wall hits overwrite it and a reverse
	/// pickup negates it.
	/// </summary>
	public float rotateSpeedRadiansPerSecond;
	/// <summary>
	/// Desired spin; its sign carries the reverse direction, and power-ups, freeze and unlocking
	/// rewrite or scale it.
	/// </summary>
	public float targetRotateSpeedRadiansPerSecond;
	/// <summary>
	/// When true, every recomputed target speed in tickPowerUps and handleItemCollisions gets a
	/// negative sign.
	/// </summary>
	public Boolean reverse;
	public Boolean freeze;

	/// <summary>
	/// Half-length of the capsule along its local Y axis; tickPowerUps moves currentSize toward
	/// targetSize at 30 units per second.
	/// </summary>
	public float currentSize;
	public float targetSize;
	/// <summary>
	/// Seconds left on each timed effect; zero means the effect is off, and tickPowerUps counts
	/// them down.
	/// </summary>
	public float changeSizeTimeRemaining;
	public float changeSpeedTimeRemaining;
	public float freezeTimeRemaining;
	public float ringMagnetTimeRemaining;
	/// <summary>
	/// Chooses whether an active changeSpeedTimeRemaining applies the slow or the fast rotation
	/// speed.
	/// </summary>
	public Boolean changeSpeedSlow;

	/// <summary>
	/// handleItemCollisions finishes an unlock only when a later lock contact finds unlockTime
	/// exactly 0.0; this class sets it to 1.0 and nothing in it decrements it.
	/// </summary>
	public Boolean unlocking;
	public float unlockTime;

	/// <summary>
	/// Regeneration in tickPowerUps only runs while health is above 0.0 and below maxHealth, and
	/// stops at maxHealth.
	/// </summary>
	public float health;					// from 0.0 - 1.0 (dead)
	/// <summary>
	/// Seconds since the last hit; drives the outer-lip flash (0.5 s), the eye spin (1.5 s), the
	/// regeneration delay and the spider-collision counting gap.
	/// </summary>
	public float timeSinceDamage;
	/// <summary>
	/// Stored in 10 bits by packCheckpoint; unpackCheckpoint clamps to 999 and adds one checkpoint
	/// load on every restore.
	/// </summary>
	public int numSideHits;
	public int numCheckpointLoads;

	/// <summary>
	/// Three streams (float3 position, float2 texture coordinate, normalized ubyte4 color) plus 54
	/// indices, refilled on each updateVertices call.
	/// </summary>
	public VertexBuffer playerVertices = new VertexBuffer(numPlayerVertices, numPlayerIndices, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.UByte4N);
	/// <summary>
	/// CPU-side copies of the three vertex streams and the index list, laid out with 3, 2 and 4
	/// entries per vertex.
	/// </summary>
	public float[] playerPositions = new float[numPlayerVertices*3];
	public float[] playerSTs = new float[numPlayerVertices*2];
	public byte[] playerColors = new byte[numPlayerVertices*4];
	/// <summary>
	/// Filled once in reset(); updateVertices re-uploads the same list every time.
	/// </summary>
	public ushort[] playerIndices = new ushort[numPlayerIndices];


	/// <summary>
	/// Eye glance state: eyes move from lastLook to targetLook over 0.1 s, hold until timeSinceLook
	/// reaches 1.0 s, then recentre by 1.2 s.
	/// </summary>
	public float timeSinceLook;
	public float lastLookPosX, lastLookPosY;
	public float currentLookPosX, currentLookPosY;
	public float targetLookPosX, targetLookPosY;

	/// <summary>
	/// Set when the angle wraps down past +PI; handleMovement needs it set before it counts a full
	/// rotation.
	/// </summary>
	public Boolean rotationHalfway;

	/// <summary>
	/// Scratch hit record reused by handleMovement; callers only get a copy of the first hit
	/// through retHit.
	/// </summary>
	private CLhit hit = new CLhit();

	/// <summary>
	/// One counter per key color, indexed by item type minus the first key (or lock) type;
	/// checkpoints store each in 4 bits, so only counts 0 to 15 survive a restore.
	/// </summary>
	public int[] numKeys = new int[CLgame2item.numKeyColors];

    /// <summary>
    /// Marks power-ups whose usage time is being tracked for stats and achievements; the
    /// ring-magnet flag also gates the item pull in tickPowerUps.
    /// </summary>
    public Boolean[] activePowerUps = new Boolean[(int)e_powerUpType.POWERUP_NUM];
    public float[] timeUsingPowerUps = new float[(int)e_powerUpType.POWERUP_NUM];

    /// <summary>
    /// Move history, newest at index 0; each entry holds [deltaX, deltaY, duration].
    /// </summary>
    private float[][] previousMoveDeltas = new float[k_maxMoveDeltas][];
    /// <summary>
    /// Number of valid entries in previousMoveDeltas, from 0 up to k_maxMoveDeltas.
    /// </summary>
    private int numPreviousMoveDeltas;

	// mouth / face animations

	private expressionDef[] expressionDefs =
	{
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL, numFrames = 1, direction =  1, s1 =  646.0f, t1 = 1536.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_TIRED, numFrames = 1, direction = 1, s1 =  646.0f, t1 =  608.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED, numFrames = 1, direction = 1, s1 =  646.0f, t1 = 1916.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY, numFrames = 1, direction = 1, s1 =  756.0f, t1 = 1916.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_BLINK, numFrames = 3, direction = 1, s1 =  538.0f, t1 =  512.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_BLINK_TO_NORMAL, numFrames = 3, direction = -1, s1 =  538.0f, t1 =  512.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY_TO_NORMAL, numFrames = 5, direction = -1, s1 =  756.0f, t1 = 1536.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_WORRIED, numFrames = 5, direction = 1, s1 =  646.0f, t1 = 1536.0f, width = 108.0f, height =  76.0f },
		new expressionDef() { expressionID = e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED_TO_NORMAL, numFrames = 5, direction = -1, s1 =  646.0f, t1 = 1536.0f, width = 108.0f, height =  76.0f },
	};


    public e_playerFacialExpression currentFacialExpression;
    public e_playerFacialExpression previousFacialExpression;

    /// <summary>
    /// Game time of the last setFacialExpression call, used to time how long static expressions are
    /// held.
    /// </summary>
    private float lastFacialExpressionChangeTime;
    /// <summary>
    /// Frame counter for the current expression, reset to 0 by setFacialExpression and advanced
    /// every 0.03 s.
    /// </summary>
    private int expressionFrame;
    /// <summary>
    /// Seconds accumulated since the last frame step.
    /// </summary>
    private float frameTime;

	// constructor
	
	public CLgame2player()
	{
		// Each history slot needs its own 3-float array, since the jagged outer array starts with
		// null entries.
		for (int i = 0; i < k_maxMoveDeltas; i++)
			previousMoveDeltas[i] = new float[3];
	}

	// methods
	
	public void reset()
	{
		// initial pos
		CLgame2item item = CLgame2instance.game2items.getPlayerStart();
		// With no player-start item the player starts at the origin facing angle 0.
		if (item != null)
		{
			playerPosX = item.getPosX();
			playerPosY = item.getPosY();
			playerAngle = item.getAngleRad();
		}
		else
		{
			playerPosX = 0.0f;
			playerPosY = 0.0f;
			playerAngle = 0.0f;
		}

        // Screens taller than 544 get the tablet tuning (size 128), others the phone tuning (size
        // 118).
        if (CLglobals.getScreenHeight_gl() > 544.0f)
            initPlayerAttributes(e_playerAttributeSet.PLAYER_ATTRIBUTE_SET_TABLET);
        else
            initPlayerAttributes(e_playerAttributeSet.PLAYER_ATTRIBUTE_SET_PHONE);

		// move
		wantToMoveX = 0.0f;
		wantToMoveY = 0.0f;
		forceMoveX = 0.0f;
		forceMoveY = 0.0f;

        // Clears the move history so averaging does not mix in input from a previous run.
        resetPreviousMoveDeltas();

		// rotate
		rotateAcceleration = 4.0f * 0.017453292f;
		rotateSpeedRadiansPerSecond = 0.0f;
		// Degrees converted to radians: the standard 40 degrees per second becomes about 0.698
		// rad/s, while the actual speed starts at 0.
		targetRotateSpeedRadiansPerSecond = currentPlayerAttributes.maxRotSpeedStandard * 0.017453292f;
		reverse = false;

		// size
		currentSize = currentPlayerAttributes.normalPlayerSize;
		targetSize = currentPlayerAttributes.normalPlayerSize;

		// health
		health = currentPlayerAttributes.maxHealth;
		// A huge value puts the player far past every damage window, so there is no flash or eye
		// spin and regeneration may start at once.
		timeSinceDamage = 100000000.0f;

		// stats
		numSideHits = 0;
		numCheckpointLoads = 0;

		// status effects
		freeze = false;
		changeSizeTimeRemaining = 0.0f;
		changeSpeedTimeRemaining = 0.0f;
		freezeTimeRemaining = 0.0f;
		ringMagnetTimeRemaining = 0.0f;
		// Only matters once a speed timer is running; it starts at zero here.
		changeSpeedSlow = true;

		// looking
		unlocking = false;
		unlockTime = 0.0f;
		// A huge value puts the glance past its 1.2 s return, so the eyes start centred.
		timeSinceLook = 100000000.0f;
		lastLookPosX = 0.0f;
		lastLookPosY = 0.0f;
		currentLookPosX = 0.0f;
		currentLookPosY = 0.0f;
		targetLookPosX = 0.0f;
		targetLookPosY = 0.0f;

		rotationHalfway = false;

        // active powerups
        for (int i = 0; i < (int)e_powerUpType.POWERUP_NUM; i++)
        {
            activePowerUps[i] = false;
            timeUsingPowerUps[i] = 0.0f;
        }

		// items
		for(int i = 0; i < CLgame2item.numKeyColors; i++)
		{
			numKeys[i] = 0;
		}

		// build vertex data
		int v;
		// Every vertex gets depth -8000; updateVertices writes only X and Y, so this depth is kept
		// from here on.
		for(v = 0; v < numPlayerVertices; v++)
		{
			playerPositions[v*3 + 2] = -8000.0f;
		}

		// Sprite-sheet size in texels; every texel coordinate below is divided by it to give 0..1
		// texture coordinates.
		float spritesTextureSize_x = 2048.0f;
		float spritesTextureSize_y = 2048.0f;

		float s1, s2;
		float t1, t2;

		// lips, first end
		s1 = 0.0f/spritesTextureSize_x;
		// Left lip cap, vertices 0-3: s runs from texel 0 to 108 along the capsule's length and t
		// from 1280 to 1536 across its width.
		s2 = s1 + 108.0f/spritesTextureSize_x;
		t1 = 1280.0f/spritesTextureSize_y;
		t2 = t1 + 256.0f/spritesTextureSize_y;
		playerSTs[0] = s1;
		playerSTs[1] = t2;
		playerSTs[2] = s1;
		playerSTs[3] = t1;
		playerSTs[4] = s2;
		playerSTs[5] = t2;
		playerSTs[6] = s2;
		playerSTs[7] = t1;

		// lips, second end
		s1 = 640.0f/spritesTextureSize_x;
		// Right lip cap, vertices 4-7, mirrored: s runs from 532 back to 640, so the middle
		// triangles stretch texels 108-532 across whatever gap the current size leaves between the
		// caps.
		s2 = s1 - 108.0f/spritesTextureSize_x;
		t1 = 1280.0f/spritesTextureSize_y;
		t2 = t1 + 256.0f/spritesTextureSize_y;
		playerSTs[8] = s2;
		playerSTs[9] = t2;
		playerSTs[10] = s2;
		playerSTs[11] = t1;
		playerSTs[12] = s1;
		playerSTs[13] = t2;
		playerSTs[14] = s1;
		playerSTs[15] = t1;
		
		// outer lips, one row lower in the texture
		for(v = 8; v < 16; v++)
		{
			// Outer lips reuse the inner-lip coordinates shifted by 0.125, which is 256 texels,
			// one row of the sprite sheet.
			playerSTs[v*2 + 0] = playerSTs[(v-8)*2 + 0];
			playerSTs[v*2 + 1] = playerSTs[(v-8)*2 + 1] + 0.125f;
		}

		// default facial expression (also gives us our eyes)
		setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL);

		// pupils
		s1 = 646.0f/spritesTextureSize_x;
		// Pupil strip, 108x20 texels at (646, 512), for vertices 20-23; unlike the lips, s runs
		// along the local X axis.
		s2 = s1 + 108.0f/spritesTextureSize_x;
		t1 = 512.0f/spritesTextureSize_y;
		t2 = t1 + 20.0f/spritesTextureSize_y;
		playerSTs[20*2 + 0] = s1;
		playerSTs[20*2 + 1] = t1;
		playerSTs[21*2 + 0] = s2;
		playerSTs[21*2 + 1] = t1;
		playerSTs[22*2 + 0] = s1;
		playerSTs[22*2 + 1] = t2;
		playerSTs[23*2 + 0] = s2;
		playerSTs[23*2 + 1] = t2;

		// shadow
		s1 = 0.0f/spritesTextureSize_x;
		// Shadow quad, 640x254 texels at (0, 1792), for vertices 24-27, which updateVertices
		// places at offsets of the lip corners.
		s2 = s1 + 640.0f/spritesTextureSize_x;
		t1 = 1792.0f/spritesTextureSize_y;
		t2 = t1 + 254.0f/spritesTextureSize_y;
		playerSTs[24*2 + 0] = s1;
		playerSTs[24*2 + 1] = t2;
		playerSTs[25*2 + 0] = s1;
		playerSTs[25*2 + 1] = t1;
		playerSTs[26*2 + 0] = s2;
		playerSTs[26*2 + 1] = t2;
		playerSTs[27*2 + 0] = s2;
		playerSTs[27*2 + 1] = t1;
		
		// colors
		for(v = 0; v < numPlayerVertices; v++)
		{
			// Every vertex starts opaque white; updateVertices later overwrites the outer-lip
			// alpha for the damage flash.
			playerColors[v*4 + 0] = 255;
			playerColors[v*4 + 1] = 255;
			playerColors[v*4 + 2] = 255;
			playerColors[v*4 + 3] = 255;
		}
		
		// indices
		int vi = 0;
		// right to left, bottom row
		for(int i = 0; i < 6; i++)
		{
			// Each triangle is (i, i+1, i+2), a strip expanded into a list: 8 vertices give 6
			// triangles per lip row.
			playerIndices[vi++] = (ushort)(i+0);
			playerIndices[vi++] = (ushort)(i+1);
			playerIndices[vi++] = (ushort)(i+2);
		}
		// right to left, middle row
		for(int i = 8; i < 14; i++)
		{
			// Outer lips over vertices 8-15 come after the inner lips in the index list, so they
			// are drawn on top of them.
			playerIndices[vi++] = (ushort)(i+0);
			playerIndices[vi++] = (ushort)(i+1);
			playerIndices[vi++] = (ushort)(i+2);
		}
		// right to left, top row
		for(int i = 16; i < numPlayerTriangles; i++)
		{
			// Reuses numPlayerTriangles (18) as the end bound, so i runs 16 and 17, giving the two
			// eye-quad triangles over vertices 16-19.
			playerIndices[vi++] = (ushort)(i+0);
			playerIndices[vi++] = (ushort)(i+1);
			playerIndices[vi++] = (ushort)(i+2);
		}
		// pupils
		for(int i = 20; i < 22; i++)
		{
			// Two triangles for the pupil quad, vertices 20-23.
			playerIndices[vi++] = (ushort)(i+0);
			playerIndices[vi++] = (ushort)(i+1);
			playerIndices[vi++] = (ushort)(i+2);
		}
		// shadow
		for(int i = 24; i < 26; i++)
		{
			// Two triangles for the shadow quad, vertices 24-27: index entries 48-53, drawn on
			// their own by renderShadow.
			playerIndices[vi++] = (ushort)(i+0);
			playerIndices[vi++] = (ushort)(i+1);
			playerIndices[vi++] = (ushort)(i+2);
		}
	}

	/// <summary>
	/// Ends every active power-up so its accumulated usage time is added to the saved statistics.
	/// </summary>
	public void end()
	{
        // end any active powerups
        this.finishedUsingPowerUpAll();
	}

	/// <summary>
	/// Starts a new 0.1 s glance from wherever the eyes currently look, so a retarget never makes
	/// them jump.
	/// </summary>
	public void setTargetLookPos(float worldX, float worldY)
	{
		lastLookPosX = currentLookPosX;
		lastLookPosY = currentLookPosY;
		targetLookPosX = worldX;
		targetLookPosY = worldY;
		timeSinceLook = 0.0f;
	}

	/// <summary>
	/// Scales a time target by the attribute set's factor; for example the phone set turns 100 s
	/// into 102 s.
	/// </summary>
	public float applyRegularTimeScalar(float time)
	{
		return time*currentPlayerAttributes.regularTargetTimeScalar;
	}

	public float applyPlatinumTimeScalar(float time)
	{
		return time*currentPlayerAttributes.platinumTargetTimeScalar;
	}

	// accessors
    public Boolean isPowerUpActive(e_powerUpType powerUpType) { return activePowerUps[(int)powerUpType]; }
    public float getControlSensitivityScalar() { return currentPlayerAttributes.controlSensitivityScalar; }
	public float getMaxMoveSpeed() { return currentPlayerAttributes.maxMoveSpeed; }

	// collision
	public Boolean testBackgroundCollisions(CLhit hit)
	{
		// Builds the collision capsule as a segment along the local Y axis between plus and minus
		// (currentSize - 54) with radius 15; at size 128 the ends sit 74 units from the centre and
		// the capsule reaches 89.
		float topX, topY;
		float bottomX, bottomY;
		transformPoint(0, -currentSize + playerRenderRadius, out topX, out topY);
		transformPoint(0, currentSize - playerRenderRadius, out bottomX, out bottomY);
		// On a hit the map test fills the passed hit record, which handleMovement then uses for
		// contact point and normal.
		if (CLgame2instance.game2map.polys.testHitCapsuleAgainstEdges(topX, topY, bottomX, bottomY, playerCollisionRadius, hit))
			return true;
		return false;
	}

	/// <summary>
	/// Same capsule as testBackgroundCollisions, tested against moving items; a hit on an item that
	/// does not collide with the player returns false.
	/// </summary>
	public Boolean testMovingItemCollisions(CLhit hit)
	{
		float topX, topY;
		float bottomX, bottomY;
		transformPoint(0, -currentSize + playerRenderRadius, out topX, out topY);
		transformPoint(0, currentSize - playerRenderRadius, out bottomX, out bottomY);
		CLgame2movingItemInstance hitInst = CLgame2instance.game2movingItemInstances.checkCollisionsWithCapsule(topX, topY, bottomX, bottomY, playerCollisionRadius, hit);
		if (hitInst != null && hitInst.getMovingItem().getMovingItemDef().collidesWithPlayer() == true)
		{
			// A spider collision is added to the saved stats only when more than damageInterval
			// (0.25 s) has passed since the last damage.
			if (timeSinceDamage > currentPlayerAttributes.damageInterval)
				CLgame2instance.game2saveData.incrementNumSpiderCollisions();

			return true;
		}
		return false;
	}

	/// <summary>
	/// Moves and turns the player, then tests collisions; at most one corrective pass runs, and the
	/// result is a mask of COLLISIONFLAG bits for everything hit.
	/// </summary>
	public int handleMovement(float deltaTime, Boolean testBGcollisions, Boolean testMIcollisions, CLhit retHit)
	{
		float oldPlayerAngle = playerAngle;
		float oldPlayerPosX = playerPosX;
		float oldPlayerPosY = playerPosY;

		Boolean done = false;
		// hit is a member reused across calls, so its fatal flag is cleared before any test can
		// set it.
		hit.fatal = false;
		int recurse = 0;
		int collisionFlags = 0;
		while(!done)
		{
			// apply moves
			if (recurse == 0)
			{
				// First pass: apply the whole input and force displacement and this frame's spin,
				// all measured from the starting pose.
				playerPosX = oldPlayerPosX + wantToMoveX + forceMoveX;
				playerPosY = oldPlayerPosY + wantToMoveY + forceMoveY;
				playerAngle = oldPlayerAngle + rotateSpeedRadiansPerSecond*deltaTime;
				// Force decays by 20% per call whether or not anything is hit; 3.5 drops to about
				// 1.15 after five calls.
				forceMoveX *= 0.8f;
				forceMoveY *= 0.8f;
			}
			// handle collisions -- try to slide along the wall
			else if (recurse == 1)
			{
				// Corrective pass after a hit: input is dropped, so only the force displacement
				// carries the player away from the old pose.
				wantToMoveX = 0.0f;
				wantToMoveY = 0.0f;

				// Capsule axis from vertex 0 (one lip end) to vertex 6 (the other), taken from the
				// last updateVertices call.
				float edgeX = playerPositions[6*3 + 0] - playerPositions[0*3 + 0];
				float edgeY = playerPositions[6*3 + 1] - playerPositions[0*3 + 1];
				float edgeLen = FMath.Sqrt(edgeX*edgeX + edgeY*edgeY);

				// Vector from the capsule centre to the contact point, projected below onto the
				// axis and onto its perpendicular.
				float disX = hit.hitX - playerPosX;
				float disY = hit.hitY - playerPosY;

				float edgeXNormal = -edgeY;
				float edgeYNormal = edgeX;

				// The sign of disDotEdge tells which end the contact is on; disDotEdgeNormal tells
				// which side of the axis it lies.
				float disDotEdge = disX*edgeX + disY*edgeY;
				float disDotEdgeNormal = disX*edgeXNormal + disY*edgeYNormal;

				// Since targetRotate*rotDir equals the target's absolute value, the pushes below
				// set a spin of plus or minus 2.5 times that size.
				float rotDir = targetRotateSpeedRadiansPerSecond >= 0.0f ? 1.0f : -1.0f;

				// into the end cap -- push along the edge and turn
				if (disDotEdge < 0.0f)
				{
					// Contact toward the vertex 0 end: push along the axis toward vertex 6 and
					// spin away; with the standard 0.698 rad/s target the spin becomes 1.745
					// rad/s.
					playerPosX = oldPlayerPosX + wantToMoveX + forceMoveX;
					playerPosY = oldPlayerPosY + wantToMoveY + forceMoveY;
					forceMoveX += 3.5f*edgeX/edgeLen;
					forceMoveY += 3.5f*edgeY/edgeLen;
					playerAngle = oldPlayerAngle;
					// The turn direction depends on which side of the axis the contact lies.
					if (disDotEdgeNormal <= 0.0f)
						rotateSpeedRadiansPerSecond = -2.5f*targetRotateSpeedRadiansPerSecond*rotDir;
					else
						rotateSpeedRadiansPerSecond = 2.5f*targetRotateSpeedRadiansPerSecond*rotDir;
				}
				else if (disDotEdge > 0.0f)
				{
					// Contact toward the vertex 6 end: the same push and spin, mirrored.
					playerPosX = oldPlayerPosX + wantToMoveX + forceMoveX;
					playerPosY = oldPlayerPosY + wantToMoveY + forceMoveY;
					forceMoveX -= 3.5f*edgeX/edgeLen;
					forceMoveY -= 3.5f*edgeY/edgeLen;
					playerAngle = oldPlayerAngle;
					if (disDotEdgeNormal >= 0.0f)
						rotateSpeedRadiansPerSecond = -2.5f*targetRotateSpeedRadiansPerSecond*rotDir;
					else
						rotateSpeedRadiansPerSecond = 2.5f*targetRotateSpeedRadiansPerSecond*rotDir;
				}
				// normal case, slide along
				else
				{
					// Contact exactly abreast of the centre: push out along the surface normal and
					// stop spinning.
					playerPosX = oldPlayerPosX + wantToMoveX + forceMoveX;
					playerPosY = oldPlayerPosY + wantToMoveY + forceMoveY;
					forceMoveX += 3.5f*hit.normalX;
					forceMoveY += 3.5f*hit.normalY;
					playerAngle = oldPlayerAngle;
					rotateSpeedRadiansPerSecond = 0.0f;
				}

				// Rescales the accumulated force to length 3.5, so repeated hits cannot build up
				// an ever larger push.
				float forceMoveLen = FMath.Sqrt(forceMoveX*forceMoveX + forceMoveY*forceMoveY);
				if (forceMoveX != 0.0f)
				{
					float forceMoveScale = 3.5f / forceMoveLen;
					forceMoveX *= forceMoveScale;
					forceMoveY *= forceMoveScale;
				}

				// only wig out once -- after that, just stop
				done = true;
			}
			// end case
			else if (recurse == 2)
			{
				playerPosX = oldPlayerPosX;
				playerPosY = oldPlayerPosY;
				playerAngle = oldPlayerAngle;
			}
			else
			{
				done = true;
			}

			// check for half-rotations
			while (playerAngle > FMath.PI) { playerAngle -= FMath.PI*2.0f; rotationHalfway = true; }
			while (playerAngle < -FMath.PI) { playerAngle += FMath.PI*2.0f; }

			// check for collisions
			if (!testBGcollisions)
			{
				// With background tests off, moving items are not tested either and the loop ends
				// after the first pass.
				done = true;
			}
			else if (testBackgroundCollisions(hit))
			{
				// Only the first-pass hit is copied to retHit; the corrective pass sets done, so a
				// later hit only adds its flag and bumps recurse.
				collisionFlags |= COLLISIONFLAG_BACKGROUND;
				if (retHit != null && recurse == 0)
					retHit.clone(hit);
				recurse++;
			}
			else if (testMIcollisions && testMovingItemCollisions(hit))
			{
				// Same handling as a background hit, reported with the object flag.
				collisionFlags |= COLLISIONFLAG_OBJECT;
				if (retHit != null && recurse == 0)
					retHit.clone(hit);
				recurse++;
			}
			else
			{
				// do nothing, we're done
				done = true;
			}
		}

		// The distance added to the stats is the final displacement, after any collision
		// correction.
		float deltaX = playerPosX - oldPlayerPosX;
		float deltaY = playerPosY - oldPlayerPosY;
		float dist = FMath.Sqrt(deltaX*deltaX + deltaY*deltaY);
		CLgame2instance.game2saveData.incrementDistanceMoved(dist);

		// count full rotations
		if (oldPlayerAngle < 0.0f && playerAngle > 0.0f && rotationHalfway == true && CLgame2instance.game2levelEnding == false)
		{
			// A full turn counts when the angle crosses from negative to positive after a
			// half-turn wrap, and not while the level is ending.
			CLgame2instance.game2saveData.incrementTotalRotations();
			rotationHalfway = false;
		}

		return collisionFlags;
	}

	/// <summary>
	/// Handles the one item instance overlapping the collision capsule (if any); pickups that
	/// change direction are applied after the switch.
	/// </summary>
	public void handleItemCollisions()
	{
		float topX, topY;
		float bottomX, bottomY;
		transformPoint(0, -currentSize + playerRenderRadius, out topX, out topY);
		transformPoint(0, currentSize - playerRenderRadius, out bottomX, out bottomY);
        CLgame2itemInstance powerupReverse = null;
		CLgame2itemInstance powerupFreeze = null;
		
		// Uses the same capsule end points as the other collision tests, but an item test that
		// returns the item instance instead of filling a hit record.
		CLgame2itemInstance instance = CLgame2instance.game2itemInstances.checkCollisionsWithCapsule(topX, topY, bottomX, bottomY, playerCollisionRadius);
		if (instance != null)
		{
			// Items already marked for deletion are skipped, so a collectible counts only on the
			// first contact.
			if (!instance.getEntity().isMarkedForDeletion())
			{
				switch(instance.getItemDef().getItemType())
				{
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_PLAYER_START_POS:
					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_CHECKPOINT:

					// When the level begins, update the big checkpoint target.
					// This call handles an undefined checkpoint at start, or switching to a checkpoint from another game.
					if (CLgame2instance.game2checkpointItem == null
						|| (CLgame2instance.game2checkpointItem != null && instance.getItem() != CLgame2instance.game2checkpointItem))
					{
						// Runs only when the touched checkpoint differs from the stored one (or
						// none is stored); retouching the current checkpoint does nothing.
						CLaudioManager.playSound(e_soundNum.SOUND_G2_CHECKPOINT, 0.0f);
						CLgame2instance.game2checkpointItem = instance.getItem();
						CLgame2instance.game2InstancePackCheckpoint();
					}
					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_DESTINATION:
					// The first destination contact starts the level-end sequence: end timer at 0,
					// pull target at the item, spin times 10, and finish music.
					if (!CLgame2instance.game2levelEnding)
					{
						CLgame2instance.game2levelEndTime = 0.0f;
						forceTargetPosX = instance.getEntity().getPosX();
						forceTargetPosY = instance.getEntity().getPosY();
						rotateSpeedRadiansPerSecond *= 10.0f;
						CLaudioManager.startMusic(e_musicTrackNum.MUSIC_GAME2_FINISH_LEVEL);
	                    CLaudioManager.playSound(e_soundNum.SOUND_G2_CROWD_CHEER, 0.0f);
						CLaudioManager.playSound(e_soundNum.SOUND_G2_ENDLEVEL, 0.0f);
					}
					// Set on every destination contact, which keeps the block above from running
					// again.
					CLgame2instance.game2levelEnding = true;
					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_COLLECTIBLE:
						// The count display timer restarts at 3 s on each pickup.
						CLgame2instance.game2numCollectibles++;
						CLgame2instance.game2collectiblesCountTimeRemaining = 3.0f;
						// The last collectible plays a different sound; for example with 5 in
						// total, the pickup that raises the count to 5 plays the final sound.
						if ( CLgame2instance.game2numCollectibles < CLgame2instance.game2totalCollectibles  )
						   CLaudioManager.playSound(e_soundNum.SOUND_G2_COLLECT_COLLECTIBLE, 0.0f);
						else
						   CLaudioManager.playSound(e_soundNum.SOUND_G2_FINAL_COLLECTIBLE, 0.0f);

	                    CLparticleInstance newInstance = CLgame2instance.particleInstances.getFree();
	                    if (newInstance != null)
	                    {
	                        CLgame2appearanceDef appearanceDef = instance.getAppearanceDef();
	                        // The ring effect is scaled to the item's larger side over 256; a
	                        // 512x256 appearance gives a scalar of 2.0.
	                        float renderScalar = (float)Math.Max(appearanceDef.getWidth(), appearanceDef.getHeight()) / 256.0f;
							newInstance.initialise(CLparticleInstance.e_particleType.PARTICLETYPE_PICKUP_RING, instance.getEntity().getPosX(), instance.getEntity().getPosY(), renderScalar);
	                    }
						
						// Marked for deletion rather than collecting, which the check above relies
						// on for later frames.
						instance.getEntity_writable().markForDeletion();
					break;

				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_HEALTH_REFILL:
					CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_HEALTH, 0.0f);
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					// A refill restores full health at once instead of adding a fixed amount.
					health = currentPlayerAttributes.maxHealth;

					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SLOW:
					CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_SLOWDOWN, 0.0f);
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					// A speed pickup starts a 10 s timer and cancels any running freeze by zeroing
					// its flag and timer.
					changeSpeedTimeRemaining = 10.0f;
					changeSpeedSlow = true;
					freeze = false;
					freezeTimeRemaining = 0.0f;

                    this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_SLOW);
					break;
	
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FAST:
					CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_FAST, 0.0f);
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					changeSpeedTimeRemaining = 10.0f;
					changeSpeedSlow = false;
					freeze = false;
					freezeTimeRemaining = 0.0f;

                    this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_FAST);
					break;

				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SHRINK:
					CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_SHRINK, 0.0f);
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					// Size changes are gradual: tickPowerUps moves currentSize toward this target
					// at 30 units per second, and the 10 s timer then restores normal size.
					targetSize = currentPlayerAttributes.shrinkPlayerSize;
					changeSizeTimeRemaining = 10.0f;
                    this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_SHRINK);

					break;

				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_GROW:
					CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_GROW, 0.0f);
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					targetSize = currentPlayerAttributes.growPlayerSize;
					changeSizeTimeRemaining = 10.0f;
                    this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_GROW);
					break;

				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_REVERSE:
					// Reverse is only recorded here; the direction flip happens after the switch.
					powerupReverse = instance;
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_DISABLING);
                    // Stat tracking follows the new state: already reversed means this pickup
                    // turns reverse off.
                    if (reverse)
                        this.finishedUsingPowerUpType(CLgame2player.e_powerUpType.POWERUPTYPE_REVERSE);
                    else
                        this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_REVERSE);
					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_RING_MAGNET:
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
					this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_RING_MAGNET);
					// A very long timer, so the magnet runs until finished by
					// finishedUsingPowerUpAll or until the timer runs out.
					ringMagnetTimeRemaining = 99999.0f;
					CLaudioManager.playSound(e_soundNum.SOUND_G2_MAGNET_ATTRACT, 0.0f);
				
					break;
					
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FREEZE:
					// Freeze is also applied after the switch, where it toggles.
					powerupFreeze = instance;
					instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_DISABLING);
                    this.startedUsingPowerUp(CLgame2player.e_powerUpType.POWERUPTYPE_FREEZE);
					break;

				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_DECORATION:
					break;
					
				// key
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_RED:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_YELLOW:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_GREEN:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_BLUE:
					{
						// Relies on the four key item types being consecutive in the same color
						// order as numKeys, so red maps to index 0.
						int keyColor = (int)instance.getItemDef().getItemType() - (int)CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_RED;
						instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
						CLaudioManager.playSound(e_soundNum.SOUND_G2_GET_KEY, 0.0f);
						numKeys[keyColor]++;
					}
					break;
					
				// lock
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_RED:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_YELLOW:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_GREEN:
				case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_BLUE:
					{
						// Same mapping for locks, counted from the red lock type.
						int keyColor = (int)instance.getItemDef().getItemType() - (int)CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_RED;
						if (numKeys[keyColor] > 0)
						{
							// First contact with a key in hand starts the unlock: faster spin and
							// acceleration, and the player is pulled toward the lock.
							if (unlocking == false)
							{
								unlocking = true;
								unlockTime = 1.0f;
								// These multipliers are undone by division when the unlock
								// completes, so changes to these fields in between carry through
								// that division.
								rotateAcceleration *= 8.0f;
								targetRotateSpeedRadiansPerSecond *= 4.0f;
								forceTargetPosX = instance.getEntity().getPosX();
								forceTargetPosY = instance.getEntity().getPosY();
								CLaudioManager.playSound(e_soundNum.SOUND_G2_UNLOCK_DOOR, 0.0f);
							}
							else
							{
								// Completion needs a later contact while unlockTime reads exactly
								// 0.0; the key is spent only then.
								if (unlockTime == 0.0f)
								{
									unlocking = false;
									rotateAcceleration /= 8.0f;
									targetRotateSpeedRadiansPerSecond /= 4.0f;
									// Opens the doors near this lock before the lock itself starts
									// collecting.
									CLgame2instance.game2movingItemInstances.openAllDoorsNearItemInstance(instance);
									instance.setState(CLgame2itemInstance.e_itemState.ITEMSTATE_COLLECTING);
									CLaudioManager.playSound(e_soundNum.SOUND_G2_OPEN_DOOR, 0.0f);
	                                numKeys[keyColor]--;
								}
							}
						}
					}
					break;
				}
			}
		}

		// Flips direction at once by negating both the actual and the target spin, besides
		// toggling the reverse flag.
		if (powerupReverse != null)
		{
			CLaudioManager.playSound(e_soundNum.SOUND_G2_PICKUP_REVERSE, 0.0f);
            reverse = !reverse;
			if (powerupFreeze == null)
			{
				rotateSpeedRadiansPerSecond = -rotateSpeedRadiansPerSecond;
				targetRotateSpeedRadiansPerSecond = -targetRotateSpeedRadiansPerSecond;
			}
		}
		
		if (powerupFreeze != null)
		{
			CLaudioManager.playSound(e_soundNum.SOUND_G2_FREEZE_START, 0.0f);
			// Freezing ends any slow or fast effect, recording its stats first.
			if (changeSpeedTimeRemaining > 0.0f)
				this.finishedUsingPowerUpType(changeSpeedSlow ? e_powerUpType.POWERUPTYPE_SLOW : e_powerUpType.POWERUPTYPE_FAST);
			changeSpeedTimeRemaining = 0.0f;
			// Freeze toggles: a first pickup stops the spin for 10 s, a second restores the
			// standard speed with the current reverse sign.
			freeze = !freeze;
			if (freeze)
			{
				freezeTimeRemaining = 10.0f;
				targetRotateSpeedRadiansPerSecond = 0.0f;
			}
			else
			{
				freezeTimeRemaining = 0.0f;
				targetRotateSpeedRadiansPerSecond = (reverse ? -1.0f : 1.0f)*(currentPlayerAttributes.maxRotSpeedStandard*0.017453292f);
			}
		}		
	}

	/// <summary>
	/// Per-frame timer update: advances damage time, achievements, eye spin, health regeneration,
	/// size easing, speed, freeze and magnet timers.
	/// </summary>
	public void tickPowerUps(float deltaTime)
	{
		timeSinceDamage += deltaTime;
        // Runs before the expiry checks below, so time from this tick is counted even when a
        // power-up ends in this call.
        this.checkForPowerUpTimeAchievements(deltaTime);

		if (timeSinceDamage < 1.5f)
		{
			// Spins the look target two full turns per second around the player for the first 1.5
			// s after a hit.
			float frac = timeSinceDamage*(2.0f*FMath.PI*2.0f);
			// The circle radius stays 500 until 0.75 s, then shrinks linearly to 0 at 1.5 s; at
			// 1.125 s it is 250.
			float mag = CLmathUtil.mapRange_clamp(timeSinceDamage, 0.75f, 1.5f, 500.0f, 0.0f);
			
			float x = FMath.Sin(frac);
			float y = FMath.Cos(frac);
			setTargetLookPos(playerPosX + mag*x, playerPosY + mag*y);
		}
		
		// Regeneration waits healthRegenDelay after a hit and never revives from 0; with the phone
		// rate of 0.12 per second, 0.58 health refills in 3.5 s.
		if (timeSinceDamage > currentPlayerAttributes.healthRegenDelay && health > 0.0f && health < currentPlayerAttributes.maxHealth)
		{
			health += currentPlayerAttributes.healthRegenRate*deltaTime;
			if (health > currentPlayerAttributes.maxHealth)
				health = currentPlayerAttributes.maxHealth;
		}
		
		if (currentSize > targetSize)
		{
			// Eases toward the target by 30 units per second without overshooting; shrinking from
			// 128 to 80 takes 1.6 s.
			currentSize = FMath.Max(currentSize - 30.0f*deltaTime, targetSize);
		}
		else if (currentSize < targetSize)
		{
			currentSize = FMath.Min(currentSize + 30.0f*deltaTime, targetSize);
		}
		
		// When the size timer ends, the sound and the stat type are chosen from currentSize before
		// it eases back, since it is still above or below normal at that moment.
		if (changeSizeTimeRemaining > 0.0f)
		{
			changeSizeTimeRemaining -= deltaTime;
			if (changeSizeTimeRemaining <= 0.0f)
			{
				changeSizeTimeRemaining = 0.0f;
				CLaudioManager.playSound( (currentSize > currentPlayerAttributes.normalPlayerSize) ? e_soundNum.SOUND_G2_POWERUP_GROW_END : e_soundNum.SOUND_G2_POWERUP_SHRINK_END, 0.0f);
				targetSize = currentPlayerAttributes.normalPlayerSize;
                this.finishedUsingPowerUpType((currentSize > currentPlayerAttributes.normalPlayerSize) ? e_powerUpType.POWERUPTYPE_GROW : e_powerUpType.POWERUPTYPE_SHRINK);
			}
		}
		
		if (changeSpeedTimeRemaining > 0.0f)
		{
			// While a speed effect runs, the target is rewritten every tick from the slow or fast
			// speed with the reverse sign, overriding other changes to it.
			targetRotateSpeedRadiansPerSecond = (reverse ? -1.0f : 1.0f)*(changeSpeedSlow ? currentPlayerAttributes.maxRotSpeedSlow : currentPlayerAttributes.maxRotSpeedFast)*0.017453292f;
			changeSpeedTimeRemaining -= deltaTime;
			if (changeSpeedTimeRemaining <= 0.0f)
			{
				if (changeSpeedSlow)
					CLaudioManager.playSound(changeSpeedSlow ? e_soundNum.SOUND_G2_POWERUP_SLOW_END : e_soundNum.SOUND_G2_POWERUP_FAST_END, 0.0f);
                changeSpeedTimeRemaining = 0.0f;
				// On expiry the standard speed returns with the current reverse sign, and the slow
				// or fast usage time is recorded.
				targetRotateSpeedRadiansPerSecond = (reverse ? -1.0f : 1.0f)*(currentPlayerAttributes.maxRotSpeedStandard*0.017453292f);
                this.finishedUsingPowerUpType((changeSpeedSlow == true) ? e_powerUpType.POWERUPTYPE_SLOW : e_powerUpType.POWERUPTYPE_FAST);
			}
		}
		
		if (freezeTimeRemaining > 0.0f)
		{
			// Held at zero every tick so nothing else can restart the spin while frozen.
			targetRotateSpeedRadiansPerSecond = 0.0f;
			freezeTimeRemaining -= deltaTime;
			if (freezeTimeRemaining <= 0.0f)
			{
				CLaudioManager.playSound(e_soundNum.SOUND_G2_FREEZE_STOP, 0.0f);
				freeze = false;
				freezeTimeRemaining = 0.0f;
				targetRotateSpeedRadiansPerSecond = (reverse ? -1.0f : 1.0f)*(currentPlayerAttributes.maxRotSpeedStandard*0.017453292f);
                this.finishedUsingPowerUpType(e_powerUpType.POWERUPTYPE_FREEZE);
			}
		}

        // ring magnet
        if (this.activePowerUps[(int)e_powerUpType.POWERUPTYPE_RING_MAGNET] == true)
        {
            // Pulls items within RING_MAGNET_RANGE toward the player on every tick while the
            // magnet flag is set.
            CLgame2instance.game2itemInstances.checkItemsForMoveToPlayer(playerPosX, playerPosY, RING_MAGNET_RANGE);
	        if (ringMagnetTimeRemaining > 0.0f)
	        {
                ringMagnetTimeRemaining -= deltaTime;
		        if (ringMagnetTimeRemaining <= 0.0f)
		        {
			        ringMagnetTimeRemaining = 0.0f;
                    this.finishedUsingPowerUpType(e_powerUpType.POWERUPTYPE_RING_MAGNET);
		        }
	        }
        }
	}

    /// <summary>
    /// Steps the face state machine: static expressions switch after hold times or when a
    /// player-colliding moving item is near, and transitions advance one frame every 0.03 s.
    /// </summary>
    public void tickFacialExpressions(float deltaTime)
    {
        float timeAngry = 8.0f;
        float timeTired = 2.0f;

        float timeWorried = 5.0f;
        float timeMad = 5.0f;

        float currentGameTime = CLglobals.getGameTime();

        // Starts far above the threshold so no worry is triggered when no suitable moving item
        // exists.
        float minDistanceSquared = 9.999999e+6f;
        float minDistanceSquared_threshold = 50000.0f;
        
        frameTime += deltaTime;

        // Only the nearest moving item is checked, and only when it collides with the player.
        CLgame2movingItemInstance instance = CLgame2instance.game2movingItemInstances.getNearestToPoint(playerPosX, playerPosY);
        if (instance != null)
        {
            if (instance.getMovingItem().getMovingItemDef().collidesWithPlayer() == true)
            {
                float deltaX = instance.getEntity().getPosX() - playerPosX;
                float deltaY = instance.getEntity().getPosY() - playerPosY;
                minDistanceSquared = deltaX * deltaX + deltaY * deltaY;
            }
        }
        
        switch (currentFacialExpression)
        {
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL:
                // The threshold is a squared distance: 50000 corresponds to about 224 units.
                if (minDistanceSquared < minDistanceSquared_threshold)
                {
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_WORRIED);
                }
                else if (lastFacialExpressionChangeTime + timeAngry < currentGameTime)
                {
                    // A blink starts once the normal face has been held for 8 s.
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_BLINK);
                }
                break;
                
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_BLINK:
                // Frames step at most once per tick, so a three-frame blink takes at least about
                // 0.1 s each way.
                if (frameTime > 0.03f)
                {
                    expressionFrame++;
                    frameTime = 0.0f;
                }

                // After the closing frames the opening animation plays, and after that the face
                // returns to normal.
                if (expressionFrame >= 3)
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_BLINK_TO_NORMAL);
                
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_BLINK_TO_NORMAL:
                if (frameTime > 0.03f)
                {
                    expressionFrame++;
                    frameTime = 0.0f;
                }
                
                if (expressionFrame >= 3)
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL);
                
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY:
                // Angry holds for 2 s and then plays the five-frame return to normal.
                if (lastFacialExpressionChangeTime + timeTired < currentGameTime)
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY_TO_NORMAL);
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_ANGRY_TO_NORMAL:
                if (frameTime > 0.03f)
                {
                    expressionFrame++;
                    frameTime = 0.0f;
                }
                
                // Transitions end after their frame count and hand over to the next static
                // expression.
                if (expressionFrame >= 5)
				{
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL);
				}
                
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_TIRED:
                // Tired returns to normal after 5 s.
                if (lastFacialExpressionChangeTime + timeMad < currentGameTime)
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL);
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_WORRIED:
                if (frameTime > 0.03f)
                {
                    expressionFrame++;
                    frameTime = 0.0f;
                }
                
                if (expressionFrame >= 5)
				{
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED);
				}

                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED_TO_NORMAL:
                if (frameTime > 0.03f)
                {
                    expressionFrame++;
                    frameTime = 0.0f;
                }
                
                if (expressionFrame >= 5)
				{
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL);
				}
                
                break;
            case CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED:
                // Worried lasts at least 5 s and also until the nearest colliding item is outside
                // the threshold.
                if (minDistanceSquared >= minDistanceSquared_threshold && lastFacialExpressionChangeTime + timeWorried < currentGameTime)
                    setFacialExpression(CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_WORRIED_TO_NORMAL);
                break;
        }
        
        // Refreshes the eye texture coordinates every tick so frame steps made above take effect.
        updateFacialExpressionTextureCoords();
    }

    /// <summary>
    /// Marks the power-up as tracked and adds one use to its saved counter; a repeat pickup of an
    /// active type adds another use.
    /// </summary>
    public void startedUsingPowerUp(e_powerUpType puType)
    {
        this.activePowerUps[(int)puType] = true;
        switch (puType)
        {
        case e_powerUpType.POWERUPTYPE_SLOW:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesSlow();
            break;
        case e_powerUpType.POWERUPTYPE_FAST:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesFast();
            break;
        case e_powerUpType.POWERUPTYPE_FREEZE:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesFreeze();
            break;
        case e_powerUpType.POWERUPTYPE_SHRINK:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesShrink();
            break;
        case e_powerUpType.POWERUPTYPE_GROW:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesGrow();
            break;
        case e_powerUpType.POWERUPTYPE_REVERSE:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesReverse();
            break;
        case e_powerUpType.POWERUPTYPE_RING_MAGNET:
            CLgame2instance.game2saveData.incrementNumPowerUpUsesRingMagnet();
            break;
        }
    }

    /// <summary>
    /// Adds this session's usage time for the type to the saved totals, then clears its flag and
    /// timer; for NONE only the clearing happens.
    /// </summary>
    public void finishedUsingPowerUpType(e_powerUpType puType)
    {
        switch (puType)
        {
        case (e_powerUpType.POWERUPTYPE_SLOW):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpSlow(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SLOW]);
			break;
		case (e_powerUpType.POWERUPTYPE_FAST):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpFast(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_FAST]);
			break;
		case (e_powerUpType.POWERUPTYPE_FREEZE):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpFreeze(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_FREEZE]);
			break;
		case (e_powerUpType.POWERUPTYPE_SHRINK):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpShrink(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SHRINK]);
			break;
		case (e_powerUpType.POWERUPTYPE_GROW):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpGrow(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_GROW]);
			break;
		case (e_powerUpType.POWERUPTYPE_REVERSE):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpReverse(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_REVERSE]);
			break;
		case (e_powerUpType.POWERUPTYPE_RING_MAGNET):
            CLgame2instance.game2saveData.incrementTimeUsingPowerUpRingMagnet(this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_RING_MAGNET]);
			break;
        }

        // Clearing the session time here keeps it from being added twice, since the achievement
        // checks add it to the saved total.
        this.activePowerUps[(int)puType] = false;
        this.timeUsingPowerUps[(int)puType] = 0.0f;
    }

    /// <summary>
    /// Adds deltaTime to every tracked power-up and grants an achievement on the one tick where
    /// session time plus saved time crosses its threshold.
    /// </summary>
    private void checkForPowerUpTimeAchievements(float deltaTime)
    {
        // Loop through the array of active powerups
        for (int i = 0; i < (int)e_powerUpType.POWERUP_NUM; i++)
        {
            if (this.activePowerUps[i] == true)
            {
                // Increment the time that we've been using it for
                this.timeUsingPowerUps[i] += deltaTime;
                // Check whether this session's time plus the saved time has just crossed the threshold
                switch ((e_powerUpType)i)
                {
                case e_powerUpType.POWERUPTYPE_SLOW:
                    // Crossing test: total at least 60 now and below 60 before this tick. With 50
                    // saved, going from 9.98 to 10.01 s (deltaTime 0.03) gives 60.01 and 59.98, so
                    // it fires once.
                    if ((this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SLOW] + CLgame2instance.game2saveData.getTimeUsingPowerUpSlow() >= 60.0f) && (this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SLOW] + CLgame2instance.game2saveData.getTimeUsingPowerUpSlow() - deltaTime < 60.0f))
                    {
                        Console.WriteLine( "Slow & Steady" );
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_SLOWANDSTEADY);
                    }
                    break;      
                case e_powerUpType.POWERUPTYPE_FAST:
                    if ((this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_FAST] + CLgame2instance.game2saveData.getTimeUsingPowerUpFast() >= 60.0f) && (this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_FAST] + CLgame2instance.game2saveData.getTimeUsingPowerUpFast() - deltaTime < 60.0f))
                    {
                        Console.WriteLine( "Speed Freak" );
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_SPEEDFREAK);
                    }
                    break;      
                case e_powerUpType.POWERUPTYPE_FREEZE:
                    break;      
                case e_powerUpType.POWERUPTYPE_SHRINK:
                    if ((this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SHRINK] + CLgame2instance.game2saveData.getTimeUsingPowerUpShrink() >= 60.0f) && (this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_SHRINK] + CLgame2instance.game2saveData.getTimeUsingPowerUpShrink() - deltaTime < 60.0f))
                    {
                        Console.WriteLine( "Mini Marvel" );
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_MINIMARVEL);
                    }
                    break;      
                case e_powerUpType.POWERUPTYPE_GROW:
                    // This check uses strictly above 60 now and at most 60 before.
                    if ((this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_GROW] + CLgame2instance.game2saveData.getTimeUsingPowerUpGrow() > 60.0f) && (this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_GROW] + CLgame2instance.game2saveData.getTimeUsingPowerUpGrow() - deltaTime <= 60.0f))
                    {
                        Console.WriteLine( "Big Bertha" );
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_BIGBERTHA);
                    }
                    break;      
                case e_powerUpType.POWERUPTYPE_REVERSE:
                    // Reverse needs 300 s in total; freeze and ring magnet have no time
                    // achievement.
                    if ((this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_REVERSE] + CLgame2instance.game2saveData.getTimeUsingPowerUpReverse() >= 300.0f) && (this.timeUsingPowerUps[(int)e_powerUpType.POWERUPTYPE_REVERSE] + CLgame2instance.game2saveData.getTimeUsingPowerUpReverse() - deltaTime < 300.0f))
                    {
                        Console.WriteLine( "Reverse Rampage" );
                        CLgame2instance.game2saveData.setAchievementEarned(e_achievementID.ACHIEVEMENT_ID_REVERSERAMPAGE);
                    }
                    break;
                case e_powerUpType.POWERUPTYPE_RING_MAGNET:
                    break;      
                }
            }
        }
    }

    /// <summary>
    /// Ends every tracked power-up; this clears the flags too, which also stops the ring-magnet
    /// pull in tickPowerUps.
    /// </summary>
    public void finishedUsingPowerUpAll()
    {
        // Turn off any active powerups as we're exiting the game
        for (int i = 0; i < (int)e_powerUpType.POWERUP_NUM; i++)
        {
            if (this.activePowerUps[i] == true)
            {
                this.finishedUsingPowerUpType((e_powerUpType)i);
            }
        }
    }

    /// <summary>
    /// Saving statistics means ending every tracked power-up, so it has the same side effects as
    /// finishedUsingPowerUpAll.
    /// </summary>
    public void saveStats()
    {
        this.finishedUsingPowerUpAll();
    }

    /// <summary>
    /// Fills the attribute block in place; rotation speeds are in degrees per second and are
    /// converted to radians where they are used.
    /// </summary>
    public void initPlayerAttributes(e_playerAttributeSet attributeSet)
    {
        switch(attributeSet)
        {
        // Tablet
        case e_playerAttributeSet.PLAYER_ATTRIBUTE_SET_TABLET:
            // Sizes are capsule half-lengths; shrinkPlayerSize also sets the threshold below which
            // updateVertices scales lips and eyes down.
            this.currentPlayerAttributes.normalPlayerSize					= 128.0f;
            this.currentPlayerAttributes.shrinkPlayerSize					= 80.0f;
            this.currentPlayerAttributes.growPlayerSize						= 176.0f;
            this.currentPlayerAttributes.maxRotSpeedStandard				= 40.0f;
            this.currentPlayerAttributes.maxRotSpeedSlow					= 20.0f;
            this.currentPlayerAttributes.maxRotSpeedFast					= 80.0f;
            this.currentPlayerAttributes.damageInterval						= 0.25f;
            this.currentPlayerAttributes.maxHealth							= 1.0f;
            this.currentPlayerAttributes.healthRegenRate					= 0.1f;
            this.currentPlayerAttributes.regularTargetTimeScalar			= 1.0f;												
            this.currentPlayerAttributes.platinumTargetTimeScalar			= 1.0f;												
            this.currentPlayerAttributes.controlSensitivityScalar			= 1.5f;
            // Speed cap used by wantToMoveCalcAverage: 900 units per second here, against 1000 in
            // the phone set.
            this.currentPlayerAttributes.maxMoveSpeed						= 100.0f * 9.0f;
            this.currentPlayerAttributes.healthRegenDelay					= 2.0f;
            this.currentPlayerAttributes.timePenaltyPerHit					= 1.5f;
            this.currentPlayerAttributes.healthDecreasePerHit				= 0.25f;
            break;
        // Phone
        case e_playerAttributeSet.PLAYER_ATTRIBUTE_SET_PHONE:
            // The phone set uses a smaller body, faster regeneration, a shorter regeneration
            // delay, smaller hits and slightly longer regular time targets.
            this.currentPlayerAttributes.normalPlayerSize					= 118.0f;
            this.currentPlayerAttributes.shrinkPlayerSize					= 80.0f;
            this.currentPlayerAttributes.growPlayerSize						= 166.0f;
            this.currentPlayerAttributes.maxRotSpeedStandard				= 40.0f;
            this.currentPlayerAttributes.maxRotSpeedSlow					= 20.0f;
            this.currentPlayerAttributes.maxRotSpeedFast					= 80.0f;
            this.currentPlayerAttributes.damageInterval						= 0.25f;
            this.currentPlayerAttributes.maxHealth							= 1.0f;
            this.currentPlayerAttributes.healthRegenRate					= 0.12f;
            this.currentPlayerAttributes.regularTargetTimeScalar			= 1.02f;
            this.currentPlayerAttributes.platinumTargetTimeScalar			= 1.0f;
            this.currentPlayerAttributes.controlSensitivityScalar			= 1.8f;
            this.currentPlayerAttributes.maxMoveSpeed						= 100.0f*10;
            this.currentPlayerAttributes.healthRegenDelay					= 1.5f;
            this.currentPlayerAttributes.timePenaltyPerHit					= 1.5f;
            this.currentPlayerAttributes.healthDecreasePerHit				= 0.21f;
            break;
        }
    }

	/// <summary>
	/// Switching expression restarts its frame counter and hold timer.
	/// </summary>
	public void setFacialExpression(CLgame2player.e_playerFacialExpression newFacialExpression)
	{
		this.previousFacialExpression = this.currentFacialExpression;
		this.currentFacialExpression = newFacialExpression;
		this.lastFacialExpressionChangeTime = CLglobals.getGameTime();
		this.expressionFrame = 0;
		this.frameTime = 0.0f;
		
		// Updates the texture coordinates at once so the new expression shows even before the next
		// tick.
		updateFacialExpressionTextureCoords();
	}

    /// <summary>
    /// Picks the expression's frame and writes its rectangle into the eye-quad texture coordinates
    /// of vertices 16-19.
    /// </summary>
    private void updateFacialExpressionTextureCoords()
    {
		// find correct def
		expressionDef def = expressionDefs[0];
		// The last matching entry wins; with no match the first entry (normal) is used.
		for(int i = 0; i < expressionDefs.Length; i++)
		{
			if (expressionDefs[i].expressionID == this.currentFacialExpression)
			{
				def = expressionDefs[i];
			}
		}
		
		// find correct frame
		int frame = def.direction >= 0 ? expressionFrame : def.numFrames - this.expressionFrame - 1;
		// Reversed animations count down: for the 5-frame angry-to-normal, expressionFrame 1 gives
		// frame 3, so t runs from texel 1764 to 1840.
		if (frame >= def.numFrames)
			frame = def.numFrames-1;
		
		float s1 = (def.s1);
		float s2 = (def.s1 + def.width);
		// Frames are stacked vertically, so only t depends on the frame.
		float t1 = (def.t1 + def.height*frame);
		float t2 = (def.t1 + def.height*(frame+1));
		
		s1 /= 2048.0f;
		s2 /= 2048.0f;
		t1 /= 2048.0f;
		t2 /= 2048.0f;
		
		// Vertices 16-19 form the eye quad, ordered top-left, top-right, bottom-left,
		// bottom-right.
		playerSTs[16*2 + 0] = s1;
		playerSTs[16*2 + 1] = t1;
		playerSTs[17*2 + 0] = s2;
		playerSTs[17*2 + 1] = t1;
		playerSTs[18*2 + 0] = s1;
		playerSTs[18*2 + 1] = t2;
		playerSTs[19*2 + 0] = s2;
		playerSTs[19*2 + 1] = t2;
    }
	
	/// <summary>
	/// Pupils are hidden during frames 0 and 1 of both blink transitions.
	/// </summary>
	private Boolean shouldRenderEyes()
	{
		if ((this.currentFacialExpression == CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_BLINK_TO_NORMAL || this.currentFacialExpression == CLgame2player.e_playerFacialExpression.PLAYER_FACIAL_EXPRESSION_NORMAL_TO_BLINK)
		    && (this.expressionFrame == 0 || this.expressionFrame == 1))
			return false;
		else
			return true;
	}

	// update

	public void transformPoint(float inX, float inY, out float outX, out float outY)
	{
		// Rotates a local point by playerAngle and adds the position, with local X mirrored: at
		// angle 0, local (27, -19) maps to (posX - 27, posY - 19).
		float angleSin = FMath.Sin(-playerAngle);
		float angleCos = FMath.Cos(-playerAngle);
		float tmpX = inX * angleCos;
		float tmpX2 = inX * angleSin;
		float tmpY = inY * angleCos;
		float tmpY2 = inY * angleSin;
		// Expanded, outX = posX - x*cos(a) - y*sin(a) and outY = posY - x*sin(a) + y*cos(a).
		outX = playerPosX - tmpX + tmpY2;
		outY = playerPosY + tmpX2 + tmpY;
	}

	/// <summary>
	/// Recomputes all vertex positions and the outer-lip alpha from the current pose, size and look
	/// state, then uploads all three streams and the indices.
	/// </summary>
	public void updateVertices()
	{
		// color of outer lips
		int alpha = (int)CLmathUtil.mapRange_clamp(timeSinceDamage, 0.0f, 0.5f, 255.0f, 0.0f);

		// inner lips of mouth
		float innerWidth = (currentSize >= currentPlayerAttributes.shrinkPlayerSize ? 64.0f : 64.0f*currentSize/currentPlayerAttributes.shrinkPlayerSize );
		float innerHeight = (currentSize >= currentPlayerAttributes.shrinkPlayerSize ? playerRenderRadius : playerRenderRadius*currentSize/currentPlayerAttributes.shrinkPlayerSize );
		
		// Inner lips span the full half-length; the inner width of 64 and height of 54 shrink in
		// proportion below the shrink size, so at size 40 they become 32 and 27.
		transformPoint(-innerWidth, -currentSize, out playerPositions[0*3 + 0], out playerPositions[0*3 + 1]);
		transformPoint( innerWidth, -currentSize, out playerPositions[1*3 + 0], out playerPositions[1*3 + 1]);
		transformPoint(-innerWidth, -currentSize + innerHeight, out playerPositions[2*3 + 0], out playerPositions[2*3 + 1]);
		transformPoint( innerWidth, -currentSize + innerHeight, out playerPositions[3*3 + 0], out playerPositions[3*3 + 1]);
		transformPoint(-innerWidth,  currentSize - innerHeight, out playerPositions[4*3 + 0], out playerPositions[4*3 + 1]);
		transformPoint( innerWidth,  currentSize - innerHeight, out playerPositions[5*3 + 0], out playerPositions[5*3 + 1]);
		transformPoint(-innerWidth,  currentSize, out playerPositions[6*3 + 0], out playerPositions[6*3 + 1]);
		transformPoint( innerWidth,  currentSize, out playerPositions[7*3 + 0], out playerPositions[7*3 + 1]);
		
		// outer white lips
		for(int v = 8; v < 16; v++)
		{
			// Outer lips share the inner positions; their alpha fades from 255 to 0 over the first
			// 0.5 s after a hit.
			playerPositions[v*3 + 0] = playerPositions[(v-8)*3 + 0];
			playerPositions[v*3 + 1] = playerPositions[(v-8)*3 + 1];
			playerColors[v*4 + 3] = (byte)alpha;
		}
		
		// move eyes
		float indicatorX, indicatorY;

		// During the 1.5 s damage spin the eyes track the spinning target directly, and
		// timeSinceLook is pinned at 1.0 so the full offset applies.
		if (timeSinceDamage < 1.5f)
		{
			currentLookPosX = targetLookPosX;
			currentLookPosY = targetLookPosY;
			lastLookPosX = targetLookPosX;
			lastLookPosY = targetLookPosY;
			timeSinceLook = 1.0f;
		}

		float ilerp;
		// During the first 0.1 s of a glance the look point slides from the old position to the
		// new one.
		if (timeSinceLook < 0.1f)
		{
			currentLookPosX = CLmathUtil.mapRange_clamp(timeSinceLook, 0.0f, 0.1f, lastLookPosX, targetLookPosX);
			currentLookPosY = CLmathUtil.mapRange_clamp(timeSinceLook, 0.0f, 0.1f, lastLookPosY, targetLookPosY);
			ilerp = 1.0f;
		}
		else
		{
			ilerp = CLmathUtil.mapRange_clamp(timeSinceLook, 1.0f, 1.2f, 1.0f, 0.0f);	// keep looking at the target, then return to center over 0.2 seconds
		}

		// get indicator pos
		if (ilerp > 0.0f)
		{
			float deltaX = currentLookPosX - playerPosX;
			float deltaY = currentLookPosY - playerPosY;

			// The distance is clamped to at least 1 so the division below cannot blow up.
			float length = FMath.Sqrt(deltaX*deltaX + deltaY*deltaY);
			if (length < 1.0f)
				length = 1.0f;
			float innerMaxLength = 5.0f;
			// Distance maps to a pupil offset of 1 to 5 units: a target 255 units away gives 1 +
			// 245/490*4 = 3.
			float realLength = CLmathUtil.mapRange_clamp(length, 10.0f, 500.0f, 1.0f, innerMaxLength);
			float realDeltaX = deltaX * ilerp * realLength/length;
			float realDeltaY = deltaY * ilerp * realLength/length;

			// The offset is added in world space, without rotation, so the pupils shift toward the
			// target whatever the player's angle.
			indicatorX = realDeltaX;
			indicatorY = realDeltaY;
		}
		else
		{
			indicatorX = 0.0f;
			indicatorY = 0.0f;
		}

		// Hidden pupils are moved 5000 units down, out of view.
		if (shouldRenderEyes() == false)
		{
			indicatorX = 0.0f;
			indicatorY = -5000.0f;
		}
		
		// eyes
		float eyesScalar = (currentSize >= currentPlayerAttributes.shrinkPlayerSize ? 1.0f : (currentSize)/currentPlayerAttributes.shrinkPlayerSize);
	
		// Eye quad at local plus and minus 27 by plus and minus 19; the pupil band spans -8 to 2
		// in Y, both scaled down below the shrink size.
		transformPoint( -27*eyesScalar, -19*eyesScalar, out playerPositions[16*3 + 0], out playerPositions[16*3 + 1]);
		transformPoint( 27*eyesScalar,	-19*eyesScalar, out playerPositions[17*3 + 0], out playerPositions[17*3 + 1]);
		transformPoint( -27*eyesScalar, 19*eyesScalar,  out playerPositions[18*3 + 0], out playerPositions[18*3 + 1]);
		transformPoint( 27*eyesScalar,	19*eyesScalar,  out playerPositions[19*3 + 0], out playerPositions[19*3 + 1]);
		transformPoint( -27*eyesScalar, -8*eyesScalar,  out playerPositions[20*3 + 0], out playerPositions[20*3 + 1]);
		transformPoint( 27*eyesScalar,	-8*eyesScalar,  out playerPositions[21*3 + 0], out playerPositions[21*3 + 1]);
		transformPoint( -27*eyesScalar, 2*eyesScalar,	out playerPositions[22*3 + 0], out playerPositions[22*3 + 1]);
		transformPoint( 27*eyesScalar,	2*eyesScalar,	out playerPositions[23*3 + 0], out playerPositions[23*3 + 1]);

		// Only the pupil vertices get the look offset; the eye quad stays put.
		for(int v = 20; v < 24; v++)
		{
			playerPositions[v*3 + 0] += indicatorX;
			playerPositions[v*3 + 1] += indicatorY;
		}
		
		// shadow
		playerPositions[24*3 + 0] = playerPositions[0*3 + 0] + 30;
		// The shadow copies the four lip corner vertices offset by (+30, +15) in world space, so
		// it falls in the same direction at any rotation.
		playerPositions[24*3 + 1] = playerPositions[0*3 + 1] + playerCollisionRadius;
		playerPositions[25*3 + 0] = playerPositions[1*3 + 0] + 30;
		playerPositions[25*3 + 1] = playerPositions[1*3 + 1] + playerCollisionRadius;
		playerPositions[26*3 + 0] = playerPositions[6*3 + 0] + 30;
		playerPositions[26*3 + 1] = playerPositions[6*3 + 1] + playerCollisionRadius;
		playerPositions[27*3 + 0] = playerPositions[7*3 + 0] + 30;
		playerPositions[27*3 + 1] = playerPositions[7*3 + 1] + playerCollisionRadius;

		// Streams 0, 1 and 2 match the buffer's position, texture-coordinate and color formats.
		playerVertices.SetVertices(0, playerPositions);
		playerVertices.SetVertices(1, playerSTs);
		playerVertices.SetVertices(2, playerColors);
		playerVertices.SetIndices(playerIndices);
	}

	/// <summary>
	/// Draws only the shadow triangles with the shared vertex buffer, so updateVertices must have
	/// run this frame first.
	/// </summary>
	public void renderShadow(ushort texID)
	{
		 // setup shader
		 
		 CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_VTXCOLORED);
		 CLshaderManager.setMVPmatrix(CLgame2instance.game2camera.getMatrix());
		 CLtextureManager.selectTexture(texID);
		 
		 // draw prims
	 
		 CLglobals.graphics.SetVertexBuffer(0, playerVertices);
		 // Starts at index entry 48 and draws the shadow quad's 6 entries.
		 CLglobals.graphics.DrawArrays(DrawMode.Triangles, 6*8, 6);
	}

	/// <summary>
	/// Draws lips, eyes and pupils: the first 48 index entries, 16 triangles.
	/// </summary>
	public void renderPlayer(ushort texID)
	{
		// setup shader
		 
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(CLgame2instance.game2camera.getMatrix());
		CLtextureManager.selectTexture(texID);
		 
		// draw prims
	 
		CLglobals.graphics.SetVertexBuffer(0, playerVertices);
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, 6*8);
	}
	
	// checkpointing
	
	public void packCheckpoint(CLbitStream bitStream)
	{
		// The field order written here must match unpackCheckpoint's reads exactly, since the
		// stream carries no field tags.
		bitStream.addFloat8(targetRotateSpeedRadiansPerSecond);
		bitStream.addBool(reverse);
		bitStream.addFloat8(currentSize);
		bitStream.addFloat8(targetSize);
		bitStream.addFloat8(health);
		// k_maxMoveDeltas (10) is used as the bit width, which limits these counters to 0..1023.
		bitStream.addUnsignedBits((uint)numSideHits, k_maxMoveDeltas);
		bitStream.addUnsignedBits((uint)numCheckpointLoads, k_maxMoveDeltas);
		bitStream.addBool(freeze);
		bitStream.addFloat8(freezeTimeRemaining);
		bitStream.addBool(changeSpeedSlow);
		bitStream.addFloat8(changeSpeedTimeRemaining);
		bitStream.addFloat8(changeSizeTimeRemaining);
		
		bitStream.addFloat8(timeSinceLook);
		bitStream.addBool(unlocking);
		bitStream.addFloat8(unlockTime);
		bitStream.addFloat8(lastLookPosX);
		bitStream.addFloat8(lastLookPosY);
		bitStream.addFloat8(currentLookPosX);
		bitStream.addFloat8(currentLookPosY);
		bitStream.addFloat8(targetLookPosX);
		bitStream.addFloat8(targetLookPosY);
		
		// Four bits per key color, so only counts up to 15 are kept.
		for(int i = 0; i < CLgame2item.numKeyColors; i++)
			bitStream.addUnsignedBits((uint)numKeys[i], 4);
	}
	
	/// <summary>
	/// Reads fields in packCheckpoint's order; position and angle are not in the stream, and the
	/// actual spin restarts at 0.
	/// </summary>
	public void unpackCheckpoint(CLbitStream bitStream)
	{
		rotateSpeedRadiansPerSecond = 0.0f;
		targetRotateSpeedRadiansPerSecond = bitStream.readFloat8();
		reverse = bitStream.readBool();
		currentSize = bitStream.readFloat8();
		targetSize = bitStream.readFloat8();
		health = bitStream.readFloat8();
		numSideHits = Math.Min(999, (int)bitStream.readUnsignedBits(k_maxMoveDeltas)); // HACK: had a bug that gave us bad numbers, try to work around
		numCheckpointLoads = Math.Min(999, (int)bitStream.readUnsignedBits(k_maxMoveDeltas));  // HACK: had a bug that gave us bad numbers, try to work around
		numCheckpointLoads++;	// increment it here, since this isn't bit accurate
		freeze = bitStream.readBool();
		freezeTimeRemaining = bitStream.readFloat8();
		changeSpeedSlow = bitStream.readBool();
		changeSpeedTimeRemaining = bitStream.readFloat8();
		changeSizeTimeRemaining = bitStream.readFloat8();

		// 'look at target' and unlocking
		timeSinceLook = bitStream.readFloat8();
		unlocking = bitStream.readBool();
		unlockTime = bitStream.readFloat8();
		lastLookPosX = bitStream.readFloat8();
		lastLookPosY = bitStream.readFloat8();
		currentLookPosX = bitStream.readFloat8();
		currentLookPosY = bitStream.readFloat8();
		targetLookPosX = bitStream.readFloat8();
		targetLookPosY = bitStream.readFloat8();
		
		// Reads back the 4-bit key counts in color order.
		for(int i = 0; i < CLgame2item.numKeyColors; i++)
			numKeys[i] = (int)bitStream.readUnsignedBits(4);
	}

    public Boolean useAverageMoveDeltas()
    {
        return false;
    }

    /// <summary>
    /// Only the count is reset; stale entries stay in the arrays but lie beyond the count and are
    /// ignored.
    /// </summary>
    public void resetPreviousMoveDeltas()
    {
        numPreviousMoveDeltas = 0;
    }
    /// <summary>
    /// Pushes a delta onto the front of the history, shifting older ones back and dropping the
    /// oldest once 10 are held.
    /// </summary>
    public void addMoveDelta(float moveDeltaX, float moveDeltaY, float duration)
    {
        // When full, startPoint is 9, so entries 0..8 move to 1..9 and the old entry 9 is
        // overwritten.
        int startPoint = Math.Min(k_maxMoveDeltas - 1, numPreviousMoveDeltas);
        for (int i = startPoint - 1; i >= 0; i--)
        {
            previousMoveDeltas[i + 1][0] = previousMoveDeltas[i + 0][0];
            previousMoveDeltas[i + 1][1] = previousMoveDeltas[i + 0][1];
            previousMoveDeltas[i + 1][2] = previousMoveDeltas[i + 0][2];
        }

        previousMoveDeltas[0][0] = moveDeltaX;
        previousMoveDeltas[0][1] = moveDeltaY;
        previousMoveDeltas[0][2] = duration;

        // The count stops at 10; further adds keep replacing the oldest entry.
        if (numPreviousMoveDeltas < k_maxMoveDeltas)
        {
            numPreviousMoveDeltas++;
        }
    }

    /// <summary>
    /// Replaces the newest entry without shifting, used to store the speed-capped delta in place of
    /// the raw one.
    /// </summary>
    public void overwriteMoveDelta(float moveDeltaX, float moveDeltaY, float duration)
    {
        previousMoveDeltas[0][0] = moveDeltaX;
        previousMoveDeltas[0][1] = moveDeltaY;
        previousMoveDeltas[0][2] = duration;
    }

    /// <summary>
    /// Averages the newest deltas whose durations fit within the given time budget; with an empty
    /// history all outputs are zero.
    /// </summary>
    public void getAverageMoveDeltaOverDuration(out float moveDeltaX_out, out float moveDeltaY_out, float duration, out float totalX_out, out float totalY_out, out float totalDuration_out)
    {
        moveDeltaX_out = 0.0f;
        moveDeltaY_out = 0.0f;
        totalX_out = 0.0f;
        totalY_out = 0.0f;
        int numDeltas = 0;
        totalDuration_out = 0.0f;

        for (int i = 0; i < numPreviousMoveDeltas; i++)
        {
            // An entry counts only if budget remains after subtracting it: with 0.1 s and 0.033 s
            // entries, three fit (0.001 left) and the fourth stops the loop.
            duration -= previousMoveDeltas[i][2];
            if (duration > 0.0f)
            {
                totalX_out += previousMoveDeltas[i][0];
                totalY_out += previousMoveDeltas[i][1];
                numDeltas++;
                totalDuration_out += previousMoveDeltas[i][2];
            }
            else
            {
                break;
            }
        }

        // The returned delta is a per-entry mean, while the totals and total duration let the
        // caller derive a speed.
        if (numDeltas > 0)
        {
            moveDeltaX_out = totalX_out * (1.0f / numDeltas);
            moveDeltaY_out = totalY_out * (1.0f / numDeltas);
        }
    }

    /// <summary>
    /// Records a new input delta and sets wantToMove to the recent average, capped so that the
    /// implied speed stays below the maximum move speed.
    /// </summary>
    public void wantToMoveCalcAverage(float moveDeltaX, float moveDeltaY, float duration, float overDuration)
    {
        this.addMoveDelta(moveDeltaX, moveDeltaY, duration);

        float totalX;
        float totalY;
        float totalDuration;
        // Writes the per-entry average straight into wantToMoveX and wantToMoveY.
        this.getAverageMoveDeltaOverDuration(out wantToMoveX, out wantToMoveY, overDuration, out totalX, out totalY, out totalDuration);

        // Speed is total distance over total time; with no fitting entries the average stays zero
        // and no cap applies.
        if (totalDuration > 0.0f)
        {
            float idur = (1.0f / totalDuration);
            float avgX = totalX * idur;
            float avgY = totalY * idur;
            float mag = FMath.Sqrt(avgX * avgX + avgY * avgY);
            // For example 40 units over 0.033 s is about 1212 per second; with the phone cap of
            // 1000 the average is scaled by about 0.825.
            if (mag > this.getMaxMoveSpeed())
            {
                float scale = (this.getMaxMoveSpeed() / mag);
                wantToMoveX *= scale;
                wantToMoveY *= scale;

                // Storing the capped value keeps later averages from being pulled up by the raw
                // fast delta.
                this.overwriteMoveDelta(wantToMoveX, wantToMoveY, duration);
            }
        }
    }
}
