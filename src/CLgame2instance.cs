/// <summary>
/// Static holder for all game2 state, shared by the whole process.
/// </summary>
public class CLgame2instance
{
	public static CLgame2SaveData			game2saveData			= new CLgame2SaveData();
	public static CLgame2map				game2map				= new CLgame2map();
	public static CLgame2appearanceDefs		game2appearanceDefs		= new CLgame2appearanceDefs();
	public static CLgame2itemDefs			game2itemDefs			= new CLgame2itemDefs();
	public static CLgame2items				game2items				= new CLgame2items();
	public static CLgame2movingItemDefs		game2movingItemDefs		= new CLgame2movingItemDefs();
	public static CLgame2movingItems		game2movingItems		= new CLgame2movingItems();
	public static CLgame2triggers			game2triggers			= new CLgame2triggers();
	public static CLgame2itemInstances		game2itemInstances		= new CLgame2itemInstances();
	public static CLgame2movingItemInstances game2movingItemInstances = new CLgame2movingItemInstances();
	public static CLgame2triggerInstances	game2triggerInstances	= new CLgame2triggerInstances();
	public static CLparticleInstances		particleInstances		= new CLparticleInstances();

	public static CLpolyBuffers_pos3fst2f	polyBuffers_front_pos3fst2f	= new CLpolyBuffers_pos3fst2f();	// in front of entities
	public static CLpolyBuffers_pos3fst2f	polyBuffers_back_pos3fst2f	= new CLpolyBuffers_pos3fst2f();		// behind entities
	
	public static CLcamera game2camera				= new CLcamera();
	public static CLcamera game2OrthoCamera_corners	= new CLcamera();
	public static CLcamera game2OrthoCamera				= new CLcamera();

	public static int game2currentChapter = 0;
	public static int game2currentLevel = 0;
	
	public static bool game2platinumMode = false;

	public static int game2totalCollectibles = 0;
	public static int game2numCollectibles = 0;		// number collected so far this level

	public static CLgame2player game2player = null;		//not created yet (don't show it, etc)

	public static CLgame2item game2checkpointItem = null;		//pointer to the checkpoint item (if any)
	public static float game2levelTime = 0;						//time elapsed since the last checkpoint was activated

	public static float game2collectiblesCountTimeRemaining = 0.0f;		//for the counter in the middle of the screen

	public static bool game2levelEnding = false;			// for showing the "Well Done!" text and making the player move off into the distance.
	public static float game2levelEndTime = 0.0f;			// to hold for a few seconds on the level completed screen

	public static int game2numConsecutiveFails = 0;					//how many times player fails a level in a row
	public static int game2numConsecutiveCleanRunsNuclear = 0;
	public static int game2numConsecutiveCleanRunsStandard = 0;
	public static int game2numConsecutivePlatinums = 0;

	/// <summary>
	/// All checkpoints use this one fixed buffer, so each pack overwrites the previous checkpoint.
	/// </summary>
	static public int CHECKPOINTBUFFERSIZE = 20000;
	static public byte[] game2checkpointBuffer = new byte[CHECKPOINTBUFFERSIZE];
	static public CLbitStream game2checkpointBitStream = new CLbitStream();

    static public bool game2InstanceInitialise()
    {
		game2player = new CLgame2player();

		CLcamera game2Cam = game2camera;	//simpler
		game2Cam.setCamType(CLcamera.e_camType.CAMTYPE_ORTHOGRAPHIC);
		game2Cam.setZBuffer(false);			//deactivate Z-buffer
		game2Cam.setClear(0);
		game2Cam._setViewSize(CLglobals.getScreenWidth_pixels(), CLglobals.getScreenHeight_pixels());
		game2Cam.setViewScale(CLglobals.getScale_pixelsToGL());	//ensures that (-scale,-scale) to (scale,scale) spans the viewing area

		// These sizes cap how many of each kind a map can hold. Past that, getFree returns null
		// and unpacking fails.
		game2appearanceDefs.initialise(50);
		game2itemDefs.initialise(50);
		game2movingItemDefs.initialise(50);		
		game2items.initialise(50);
		game2movingItems.initialise(50);
		game2triggers.initialise(10);
		game2itemInstances.initialise(200);
		game2movingItemInstances.initialise(200);
		game2triggerInstances.initialise(10);
		particleInstances.initialise(10);

		polyBuffers_front_pos3fst2f.init();
		polyBuffers_back_pos3fst2f.init();

		// Save data must be loaded before the loop below asks which levels are complete.
		bool fileFound = game2saveData.initialise();

		game2currentChapter = 0;
		game2currentLevel = 0;
		game2platinumMode = false;
		// Selects the first uncompleted level, chapter by chapter, across 3 chapters of 24 levels.
		// If all are complete, it stays at chapter 0, level 0 with platinum mode off.
		for (int ch = 0; ch < 3; ch++)
		{
			for (int le = 0; le < 24; le++)
			{
				if (!game2saveData.hasCompletedLevel(ch, le))
				{
					game2currentChapter = ch;
					game2currentLevel = le;
					game2platinumMode = game2saveData.isPlatinumUnlocked(ch);
					// Pushing both counters past their bounds ends both loops after this pass.
					ch = 3;			// to break out of outer loop
					le = 24;	// to break out of inner loop
				}
			}
		}
		CLglobals.game2mapDirty = false;

		game2numConsecutiveFails = 0;					// how many times player fails a level in a row
		game2numConsecutiveCleanRunsNuclear = 0;
		game2numConsecutiveCleanRunsStandard = 0;
		game2numConsecutivePlatinums = 0;
		CLaudioManager.shuffleIngameTracks();
		return fileFound;
	}

	//gameInstance Reset - equivalently, user-initiated changes, like going to another level, etc
	static public void game2InstanceReset()
	{
		// After this reset, a new checkpoint item must be set before game2InstancePackCheckpoint
		// is called.
		game2checkpointItem = null;
		game2numCollectibles = game2totalCollectibles = 0;

		particleInstances.reset();
		game2camera.resetShake();
	}
	
	static public void game2InstancePreload()
	{
		particleInstances.preload();
	}

	static public void game2InstanceUnload()
	{
		particleInstances.unload();
	}

	static public void game2InstanceEnd()
	{
	}

	static public void game2InstanceChangeMap(string fileName, bool fromBundle)
	{
        // Every used asset goes back to its pool before the map reloads into them.
        game2items.freeAll();
		game2movingItems.freeAll();
		game2triggers.freeAll();
		game2itemDefs.freeAll();
		game2movingItemDefs.freeAll();
		game2appearanceDefs.freeAll();

		game2map.reinitialise(fileName, fromBundle);

		game2numConsecutiveFails = 0;
	}

	static public void game2InstanceResetPlayerProgress()
	{
		game2currentLevel = 0;	// so we don't have a problem when the player unpauses after resetting their progress
		game2currentChapter = 0;
	}

	//Pack gameinstance
	static public void game2InstancePackCheckpoint()
	{
		// Re-initialising the shared stream restarts writing at the start of the buffer.
		CLbitStream bitStream = game2checkpointBitStream;
		bitStream.initialise(game2checkpointBuffer, CHECKPOINTBUFFERSIZE);

		//pack global variables
		bitStream.addFloat8(game2levelTime);
		// game2checkpointItem must be non-null when packing.
		bitStream.addFloat8(game2checkpointItem.getPosX());
		bitStream.addFloat8(game2checkpointItem.getPosY());
		bitStream.addFloat8(game2checkpointItem.getAngleRad());
		// The collectible count is packed in 10 bits, so only 0..1023 survives the round trip.
		bitStream.addUnsignedBits((uint)(game2numCollectibles), 10);
		
		//pack player
		game2player.packCheckpoint(bitStream);

		//pack itemInstances
		game2itemInstances.packCheckpoint(bitStream);
		game2movingItemInstances.packCheckpoint(bitStream);
		game2triggerInstances.packCheckpoint(bitStream);
	} 

	//Unpack gameinstance
	static public void game2InstanceUnpackCheckpoint()
	{
		// Reads must match game2InstancePackCheckpoint field for field, in the same order and
		// widths.
		CLbitStream bitStream = game2checkpointBitStream;
		bitStream.initialise(game2checkpointBuffer, CHECKPOINTBUFFERSIZE);
		
		//unpack global variables
		game2levelTime = bitStream.readFloat8();
		// The checkpoint item's position and angle become the player's position and angle.
		game2player.playerPosX = bitStream.readFloat8();
		game2player.playerPosY = bitStream.readFloat8();
		game2player.playerAngle = bitStream.readFloat8();
		game2numCollectibles = ((int)bitStream.readUnsignedBits(10));
		
		//unpack player
		game2player.unpackCheckpoint(bitStream);

		//unpack itemInstance
		game2itemInstances.unpackCheckpoint(bitStream);
		game2movingItemInstances.unpackCheckpoint(bitStream);
		game2triggerInstances.unpackCheckpoint(bitStream);
	}
}
