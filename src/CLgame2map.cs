/*
 * Holds one Game 2 map: its own point and polygon pools, header settings (music track, background
 * and foreground textures with their JPG flags, three target times) and the texture IDs it
 * retains. It also fills the item, moving-item, trigger and definition collections reached through
 * the class name CLgame2instance. initialise resolves a path and calls load, which reads the file
 * into a fixed buffer (falling back to a fixed level name when nothing is read), wraps the bytes
 * in a bit stream and hands it to unpack. unpack reads chunks until a terminator: header chunks
 * clear every collection first, and definition chunks are followed by the built-in definitions.
 * After a successful unpack, load adds a player start, item, moving item or trigger when the map
 * has none. destroy frees the same collections and releases the retained textures, and
 * reinitialise runs destroy before initialise so the texture IDs are zero again.
 */
using System;

public class CLgame2map
{
	/// <summary>
	/// Upper bound of 1024 * 10 = 10240 bytes. It sizes mapBuffer and is also the limit passed to
	/// both readFile calls in load.
	/// </summary>
	static int MAX_FILE_SIZE = 1024 * 10;
	/// <summary>
	/// The point and polygon pools belong to this object, unlike items, triggers and definitions,
	/// which live in collections reached through the class name CLgame2instance and are therefore
	/// shared by every map instance.
	/// </summary>
	public CLgame2points points;
	public CLgame2polys polys;
	/// <summary>
	/// Holds the name given to initialise, not the resolved path; destroy sets it to null and
	/// changeFilename replaces it.
	/// </summary>
	public string loadedFromFileName;

	/// <summary>
	/// The header settings below start at the constructor defaults and are overwritten by whichever
	/// map header chunk unpack reads.
	/// </summary>
	e_musicTrackNum musicTrackNum;
	string backgroundTextureFileName;
	/// <summary>
	/// Chooses between the JPG and PNG file types when the texture is loaded; the foreground flag
	/// works the same way.
	/// </summary>
	bool backgroundTextureIsJPG;
	string foregroundTextureFileName;
	bool foregroundTextureIsJPG;
	/// <summary>
	/// Three separate target times. getPlatinumTargetTimeSeconds returns the PSM one, and header
	/// chunks older than V5 fill it by copying another of these values.
	/// </summary>
	float regularTargetTimeSeconds;
	float platinumTargetTimeSeconds_iOS;
	float platinumTargetTimeSeconds_PSM;
	/// <summary>
	/// Records the flag that load was called with, even when load falls back to the placeholder
	/// level.
	/// </summary>
	public bool loadedFromBuiltInFile;

	/// <summary>
	/// IDs returned by CLtextureManager.loadAndRetainTexture. 0 means no texture is held, which is
	/// what initialise and destroy test before loading or releasing.
	/// </summary>
	ushort backgroundTexID;
	ushort foregroundTexID;
	/// <summary>
	/// Allocated once in the constructor and reused by every load, so each read overwrites the
	/// previous file's bytes; mapBitStream is re-initialised over it with the new byte count.
	/// </summary>
	byte[] mapBuffer;
	CLbitStream mapBitStream;

	/// <summary>
	/// Allocates the pools, buffer and bit stream once and loads nothing, so initialise must run
	/// before the map has content or textures.
	/// </summary>
	public CLgame2map()
	{
		// Fixed capacities for the pools: at most 2000 points and 500 polygons can be held. These
		// limits show up in the used/free counts printed when unpack reaches the terminator chunk.
		int pointLimit = 2000;
		int polyLimit = 500;

		points = new CLgame2points();
		polys = new CLgame2polys();

		points.initialise(pointLimit);
		polys.initialise(polyLimit);
		
		loadedFromFileName = null;

		// Defaults apply until a header chunk is read. Both texture file names start null and both
		// IDs start at 0, so no texture is held yet.
		musicTrackNum = e_musicTrackNum.MUSIC_GAME2_1A;
		backgroundTextureFileName = null;
		backgroundTextureIsJPG = false;
		foregroundTextureFileName = null;
		foregroundTextureIsJPG = false;
		regularTargetTimeSeconds = 60.0f;
		platinumTargetTimeSeconds_iOS = 60.0f;
		platinumTargetTimeSeconds_PSM = 60.0f;

		backgroundTexID = 0;
		foregroundTexID = 0;
		// A single buffer of MAX_FILE_SIZE bytes, shared by the normal read and the fallback read
		// in load.
		mapBuffer = new byte[MAX_FILE_SIZE];
		mapBitStream = new CLbitStream();
	}

	/// <summary>
	/// Resolves the file path, loads it, records the caller's file name, then retains the two
	/// textures if loading has not already done so. On a map that is already loaded, use
	/// reinitialise so that destroy empties the shared collections and releases the textures first.
	/// </summary>
	public void initialise(string fileName, bool useBuiltInFile)
	{
		string filePath;
		// Built-in maps are looked up at the built-in location directly. Otherwise the overload
		// with an out argument overwrites useBuiltInFile, so the flag passed on to load is
		// whatever that lookup reports rather than the caller's false.
		if (useBuiltInFile)
			filePath = CLfileManager.getPathForFile(fileName, CLfileManager.e_fileType.FILETYPE_GAME2_MAP, CLfileManager.e_fileLocation.FILELOCATION_BUILTIN);
		else
			filePath = CLfileManager.getPathForFile(fileName, CLfileManager.e_fileType.FILETYPE_GAME2_MAP, out useBuiltInFile);

		if (CLglobals.shouldShowDebugText())
			Console.Write("G2 Map Path: " + filePath + "\n");

		// The result of load is not checked here; the file name is recorded and the texture step
		// below runs either way.
		load(filePath, useBuiltInFile);
		// Header chunks V1 to V5 all call the texture setters, which already load and retain the
		// textures and store their IDs. After a normal load both IDs are therefore nonzero and the
		// two guarded calls below are skipped; they only run while an ID is still 0, as it is
		// after construction or destroy when no header chunk set it.
		loadedFromFileName = fileName;

		// only do this if it's not been done already by a save operation
		if (backgroundTexID == 0)
			backgroundTexID = CLtextureManager.loadAndRetainTexture(backgroundTextureFileName, backgroundTextureIsJPG ? CLfileManager.e_fileType.FILETYPE_TEXTURE_JPG : CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_SOLID, false, false);

		// only do this if it's not been done already by a save operation
		if (foregroundTexID == 0)
			foregroundTexID = CLtextureManager.loadAndRetainTexture(foregroundTextureFileName, foregroundTextureIsJPG ? CLfileManager.e_fileType.FILETYPE_TEXTURE_JPG : CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_SOLID, false, false);
	}

	/// <summary>
	/// Order matters: destroy empties the shared collections, releases both textures and resets
	/// their IDs to 0, so initialise starts from the same texture state as after construction.
	/// </summary>
	public void reinitialise(string newFileName, bool useBuiltInFile)
	{
		destroy();
		initialise(newFileName, useBuiltInFile);
	}

	/// <summary>
	/// Empties both pools and every shared collection, drops the file names and releases each held
	/// texture. The object stays usable afterwards. mapBuffer, the bit stream, the music track and
	/// the target times keep their values until the next header chunk sets them.
	/// </summary>
	public void destroy()
	{
		// Only the contents are freed; the pools keep the capacities set in the constructor.
		polys.freeAll();
		points.freeAll();

		// These collections are shared, so destroying this map also empties items, triggers and
		// definitions that any other map instance filled.
		CLgame2instance.game2items.freeAll();
		CLgame2instance.game2itemDefs.freeAll();
		CLgame2instance.game2movingItems.freeAll();
		CLgame2instance.game2movingItemDefs.freeAll();
		CLgame2instance.game2triggers.freeAll();
		CLgame2instance.game2appearanceDefs.freeAll();

		if (loadedFromFileName != null)
			loadedFromFileName = null;

		if (backgroundTextureFileName != null)
			backgroundTextureFileName = null;

		if (foregroundTextureFileName != null)
			foregroundTextureFileName = null;

		// Each ID is released once and then set to 0. A second destroy therefore releases nothing,
		// and a later initialise sees 0 and retains fresh textures.
		if (backgroundTexID != 0)
		{
			CLtextureManager.releaseTexture(backgroundTexID);
			backgroundTexID = 0;
		}

		if (foregroundTexID != 0)
		{
			CLtextureManager.releaseTexture(foregroundTexID);
			foregroundTexID = 0;
		}
	}

	/// <summary>
	/// Replaces only the recorded name: no file is read and the loaded content and textures are
	/// kept.
	/// </summary>
	public void changeFilename(string fileName)
	{
		if (loadedFromFileName != null)
			loadedFromFileName = null;

		loadedFromFileName = fileName;
	}

	//MARK: Accessors

	public e_musicTrackNum getMusicTrackNum()
	{
		// The accessors return the current field values with no side effects. The texture file
		// names can be null before any header chunk or after destroy.
		return musicTrackNum;
	}

	public string getBackgroundTextureFileName()
	{
		return backgroundTextureFileName;
	}

	public bool isBackgroundTextureJPG()
	{
		return backgroundTextureIsJPG;
	}

	public string getForegroundTextureFileName()
	{
		return foregroundTextureFileName;
	}

	public bool isForegroundTextureJPG()
	{
		return foregroundTextureIsJPG;
	}

	public float getRegularTargetTimeSeconds()
	{
		return regularTargetTimeSeconds;
	}

	public float getPlatinumTargetTimeSeconds_iOS()
	{
		return platinumTargetTimeSeconds_iOS;
	}

	public float getPlatinumTargetTimeSeconds_PSM()
	{
		return platinumTargetTimeSeconds_PSM;
	}

	/// <summary>
	/// Platform-neutral accessor that returns the PSM value; the iOS value is only available
	/// through its own accessor.
	/// </summary>
	public float getPlatinumTargetTimeSeconds()
	{
		return getPlatinumTargetTimeSeconds_PSM();
	}

	//MARK: Modifiers

	public void setMusicTrackNum(e_musicTrackNum t)
	{
		musicTrackNum = t;
	}

	/// <summary>
	/// Releases the old texture, stores the new name and flag, then loads and retains the new
	/// texture and keeps its ID. Unlike initialise, this runs whatever the current ID is, which is
	/// how header chunks in unpack install their textures. Passing the current name releases that
	/// texture and retains it again.
	/// </summary>
	public void setBackgroundTextureFileName(string fileName, bool isJPG)
	{
		if (backgroundTextureFileName != null)
			backgroundTextureFileName = null;

		// The release comes before the new retain, so each retained ID is released once when it is
		// replaced. The old ID is not zeroed here because the assignment below overwrites it.
		if (backgroundTexID != 0)
			CLtextureManager.releaseTexture(backgroundTexID);

		backgroundTextureFileName = fileName;
		backgroundTextureIsJPG = isJPG;

		// The JPG flag picks FILETYPE_TEXTURE_JPG, otherwise FILETYPE_TEXTURE_PNG. The texture is
		// requested as solid with both trailing flags false, the same arguments initialise uses.
		backgroundTexID = CLtextureManager.loadAndRetainTexture(backgroundTextureFileName, backgroundTextureIsJPG ? CLfileManager.e_fileType.FILETYPE_TEXTURE_JPG : CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_SOLID, false, false);
	}

	/// <summary>
	/// Same release, store and retain sequence as the background setter, applied to the foreground
	/// fields.
	/// </summary>
	public void setForegroundTextureFileName(string fileName, bool isJPG)
	{
		if (foregroundTextureFileName != null)
			foregroundTextureFileName = null;

		if (foregroundTexID != 0)
			CLtextureManager.releaseTexture(foregroundTexID);

		foregroundTextureFileName = fileName;
		foregroundTextureIsJPG = isJPG;

		foregroundTexID = CLtextureManager.loadAndRetainTexture(foregroundTextureFileName, foregroundTextureIsJPG ? CLfileManager.e_fileType.FILETYPE_TEXTURE_JPG : CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_SOLID, false, false);
	}

	/// <summary>
	/// The time setters store the value as given, with no range check, and change no other field.
	/// </summary>
	public void setRegularTargetTimeSeconds(float s)
	{
		regularTargetTimeSeconds = s;
	}

	public void setPlatinumTargetTimeSeconds_iOS(float s)
	{
		platinumTargetTimeSeconds_iOS = s;
	}

	public void setPlatinumTargetTimeSeconds_PSM(float s)
	{
		platinumTargetTimeSeconds_PSM = s;
	}
	
	/// <summary>
	/// Returns 0 while no background texture is retained, for example after destroy.
	/// </summary>
	public ushort getBackgroundTextureID()
	{
		return backgroundTexID;
	}
	
	public ushort getForegroundTextureID()
	{
		return foregroundTexID;
	}

	//MARK: Loading

	public bool load(string fileName, bool isBuiltInFile)
	{
		// Reads the file into mapBuffer, unpacks it and, on success, adds default content the map
		// lacks. Returns true only when unpack reached a terminator chunk. It returns false when
		// neither the file nor the fallback could be read, or when unpacking failed; in that case
		// data from chunks processed before the failure stays in the collections.
		loadedFromBuiltInFile = isBuiltInFile;

		// readFile receives mapBuffer and MAX_FILE_SIZE as its limit. A result of zero or less is
		// treated as no file.
		int bytesRead = CLfileManager.readFile(fileName, mapBuffer, MAX_FILE_SIZE);
		bool didLoadPlaceholderMap = false;
		if (bytesRead <= 0)
		{
			// Fallback: a missing or empty file is replaced by the level named g2_level_01_01,
			// resolved without the location argument that initialise uses. fileName now holds that
			// path, so the debug line below reports it.
			fileName = CLfileManager.getPathForFile("g2_level_01_01", CLfileManager.e_fileType.FILETYPE_GAME2_MAP);
			bytesRead = CLfileManager.readFile(fileName, mapBuffer, MAX_FILE_SIZE);
			didLoadPlaceholderMap = true;
		}

		if (bytesRead > 0)
		{
			// Only the first bytesRead bytes of the reused buffer go into the bit stream, so
			// leftover bytes from a larger earlier file are not read.
			mapBitStream.initialise(mapBuffer, bytesRead);
			if (CLglobals.shouldShowDebugText())
				Console.Write("Read " + bytesRead + " bytes from " + fileName + "\n");

			// The checks below run only after a complete unpack, when the terminator has made sure
			// the built-in definitions exist. They try to give the map a player start, an item, a
			// moving item and a trigger, all placed near the origin.
			if (unpack(mapBitStream))
			{
				// A player start is added only if the player-start item def is found and a free
				// item slot exists. Otherwise nothing is created and load still returns true.
				if (CLgame2instance.game2items.getPlayerStart() == null)
				{
					// create a default player start
					didLoadPlaceholderMap = true;
					CLgame2itemDef playerStartDef = CLgame2instance.game2itemDefs.getPlayerStart();
					if (playerStartDef != null)
					{
						CLgame2item playerStartItem = CLgame2instance.game2items.getFree();
						if (playerStartItem != null)
						{
							playerStartItem.setItemDef(playerStartDef);
							playerStartItem.setPos(0, 0);
						}
					}
				}

				// This tests the total number of used items, not destinations in particular, so
				// any item counts, including a player start created just above. When there are
				// none, an item using the first used item def is placed at the origin.
				if (CLgame2instance.game2items.getNumUsed() <= 0)
				{
					// create a default destination
					didLoadPlaceholderMap = true;
					CLgame2item destinationItem = CLgame2instance.game2items.getFree();
					destinationItem.setItemDef(CLgame2instance.game2itemDefs.getFirstUsed());
					destinationItem.setPos(0, 0);
				}

				// Default moving item: it uses the first used moving-item def and sits at (0, 150)
				// with angle 90 degrees and range 100. It completes one cycle every 6 seconds,
				// starts at phase 0 and is created disabled.
				if (CLgame2instance.game2movingItems.getNumUsed() <= 0)
				{
					// create a default moving item
					didLoadPlaceholderMap = true;
					CLgame2movingItem movingItem = CLgame2instance.game2movingItems.getFree();
					movingItem.setMovingItemDef(CLgame2instance.game2movingItemDefs.getFirstUsed());
					movingItem.setPos(0, 150);
					movingItem.setAngleDeg(90);
					movingItem.setMovementRange(100);
					movingItem.setSecondsPerCycle(6);
					movingItem.setInitialPhaseDeg(0);
					movingItem.setEnabled(false);
				}

				// Default trigger: a tutorial trigger showing STRING_TUTORIAL_01, shaped as a
				// circle at (0, 300) with half size 50 by 50 (100 units across) and created
				// disabled.
				if (CLgame2instance.game2triggers.getNumUsed() <= 0)
				{
					// create a default trigger
					CLgame2trigger trigger = CLgame2instance.game2triggers.getFree();
					trigger.setTriggerType(CLgame2trigger.e_triggerType.TRIGGERTYPE_TUTORIAL);
					trigger.setTriggerShape(CLgame2trigger.e_triggerShape.TRIGGERSHAPE_CIRCLE);
					trigger.setTutorialString(e_stringNum.STRING_TUTORIAL_01);
					trigger.setPos(0, 300);
					trigger.setHalfSize(50, 50);
					trigger.setEnabled(false);
				}

				// True is returned whether or not any defaults were added.
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Appends the built-in appearance defs. Each has a fixed ID from 50000 up, which item and
	/// moving-item defs later find through getID, and each is marked not saveable. Texture
	/// rectangles are written in pixels and divided by the sheet size to give 0-to-1 coordinates.
	/// For the player start, 512/1024 = 0.5 to 576/1024 = 0.5625 across and 0 to 0.0625 down give a
	/// 64-pixel square that matches setSize(64, 64). The appearance pool needs a free slot for
	/// every entry.
	/// </summary>
	void addBuiltInAppearanceDefs()
	{
		CLgame2appearanceDef appearanceDef;
		// Both sheets are treated as 1024 by 1024 pixels; every rectangle is divided by these
		// values, so they have to match the real texture size.
		string textureFile = "g2_misc_ingame";
		float textureWidth = 1024;
		float textureHeight = 1024;

		//64x64 in-level player start
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Player Start");
		appearanceDef.setID(50000);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(64, 64);
		appearanceDef.setTextureDetails(textureFile,
		                                512.0f / textureWidth, 0.0f / textureHeight, 576.0f / textureWidth, 64.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_DEFAULT);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		// Half sizes of 32 give a 64 by 64 collision box, the full sprite, with no offset.
		appearanceDef.setCollisionHalfWidth(32);
		appearanceDef.setCollisionHalfHeight(32);

		//200 px temporary checkpoint
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Checkpoint");
		appearanceDef.setID(50001);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(200, 200);
		appearanceDef.setTextureDetails(textureFile,
		                                0.0f / textureWidth, 256.0f / textureHeight, 200.0f / textureWidth, 456.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		// The checkpoint uses a plain circle of half size 100, so its collision spans the whole
		// 200-pixel sprite.
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(100);
		appearanceDef.setCollisionHalfHeight(100);

		//256x256 destination
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Destination");
		appearanceDef.setID(50002);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(256, 256);
		appearanceDef.setTextureDetails(textureFile,
		                                768.0f / textureWidth, 768.0f / textureHeight, 1024.0f / textureWidth, 1024.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		// An offset circle of half size 80 gives a 160-unit circle inside the 256-pixel sprite,
		// shifted by -3 on Y.
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(-3);
		appearanceDef.setCollisionHalfWidth(80);
		appearanceDef.setCollisionHalfHeight(80);

		//128x128 collectible
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Collectible");
		appearanceDef.setID(50003);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                384.0f / textureWidth,  256.0f / textureHeight, 512.0f / textureWidth, 384.0f / textureHeight);
		// Ten frames at five per row make two rows. The rectangle above is one 128-pixel cell, and
		// the frames play at 15 per second.
		appearanceDef.setTotalFrames(10);
		appearanceDef.setFramesPerRow(5);
		appearanceDef.setFramesPerSecond(15);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(-5);
		appearanceDef.setCollisionHalfWidth(42);
		appearanceDef.setCollisionHalfHeight(42);

		//128x128 health pack
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Health Refill");
		appearanceDef.setID(50004);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                512.0f / textureWidth, 640.0f / textureHeight, 640.0f / textureWidth, 768.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup slow
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Slow");
		appearanceDef.setID(50005);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                0.0f / textureWidth, 512.0f / textureHeight, 128.0f / textureWidth, 640.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup shrink
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Shrink");
		appearanceDef.setID(50006);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                128.0f / textureWidth, 512.0f / textureHeight, 256.0f / textureWidth, 640.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup reverse
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Reverse");
		appearanceDef.setID(50007);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                256.0f / textureWidth, 512.0f / textureHeight, 384.0f / textureWidth, 640.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup grow
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Grow");
		// IDs are not in declaration order: Grow takes 50019, and Fast and Freeze take 50020 and
		// 50021, after the keys and locks took 50011 to 50018. Lookups go by ID, not by position
		// in the pool.
		appearanceDef.setID(50019);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                384.0f / textureWidth, 512.0f / textureHeight, 512.0f / textureWidth, 640.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup fast
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Fast");
		appearanceDef.setID(50020);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                512.0f / textureWidth, 512.0f / textureHeight, 640.0f / textureWidth, 640.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//128x128 powerup freeze
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Freeze");
		appearanceDef.setID(50021);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                384.0f / textureWidth, 640.0f / textureHeight, 512.0f / textureWidth, 768.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		// Keys use circles of half size 52 and locks use 46, both on 128-pixel sprites. Red,
		// yellow, green and blue sit in the columns starting at 0, 128, 256 and 384, with keys in
		// the top row and locks in the row below.
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Key (Red)");
		appearanceDef.setID(50011);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                0.0f / textureWidth, 0.0f / textureHeight, 128.0f / textureWidth, 128.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(52);
		appearanceDef.setCollisionHalfHeight(52);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Key (Yellow)");
		appearanceDef.setID(50012);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                128.0f / textureWidth, 0.0f / textureHeight, 256.0f / textureWidth, 128.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(52);
		appearanceDef.setCollisionHalfHeight(52);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Key (Green)");
		appearanceDef.setID(50013);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                256.0f / textureWidth, 0.0f / textureHeight, 384.0f / textureWidth, 128.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(52);
		appearanceDef.setCollisionHalfHeight(52);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Key (Blue)");
		appearanceDef.setID(50014);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                384.0f / textureWidth, 0.0f / textureHeight, 512.0f / textureWidth, 128.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(52);
		appearanceDef.setCollisionHalfHeight(52);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Lock (Red)");
		appearanceDef.setID(50015);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                0.0f / textureWidth, 128.0f / textureHeight, 128.0f / textureWidth, 256.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(46);
		appearanceDef.setCollisionHalfHeight(46);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Lock (Yellow)");
		appearanceDef.setID(50016);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                128.0f / textureWidth, 128.0f / textureHeight, 256.0f / textureWidth, 256.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(46);
		appearanceDef.setCollisionHalfHeight(46);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Lock (Green)");
		appearanceDef.setID(50017);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                256.0f / textureWidth, 128.0f / textureHeight, 384.0f / textureWidth, 256.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(46);
		appearanceDef.setCollisionHalfHeight(46);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Lock (Blue)");
		appearanceDef.setID(50018);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                384.0f / textureWidth, 128.0f / textureHeight, 512.0f / textureWidth, 256.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(46);
		appearanceDef.setCollisionHalfHeight(46);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		// The arrow rectangle spans 512 to 636 by 129 to 257, which is 124 by 128 pixels and
		// matches setSize. Half sizes of 62 and 64 make the rotated-rectangle collision cover the
		// same area.
		appearanceDef.setName("BUILTIN: 124x128 Arrow");
		appearanceDef.setID(50022);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(124, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                512.0f / textureWidth, 129.0f / textureHeight, 636.0f / textureWidth, 257.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(62);
		appearanceDef.setCollisionHalfHeight(64);

		//128x128 powerup-ring-magnet
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Powerup - Ring Magnet");
		appearanceDef.setID(50025);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile,
		                                640.0f / textureWidth, 640.0f / textureHeight, 768.0f / textureWidth, 768.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		// The remaining defs use a second sheet, and the divisors are set to 1024 again for it.
		string textureFile2 = "g2_enemies1";
		textureWidth = 1024;
		textureHeight = 1024;

		//128x128 spider
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: 128px Spider");
		appearanceDef.setID(50008);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile2,
		                                0.0f / textureWidth, 0.0f / textureHeight, 128.0f / textureWidth, 128.0f / textureHeight);
		// Fifteen frames at eight per row fill one row of eight and a second row of seven.
		appearanceDef.setTotalFrames(15);
		appearanceDef.setFramesPerRow(8);
		appearanceDef.setFramesPerSecond(15);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		// A positive Y offset of 3 moves this half-size-31 circle the opposite way from the
		// negative offsets of the destination and collectible.
		appearanceDef.setCollisionOffsetY(3);
		appearanceDef.setCollisionHalfWidth(31);
		appearanceDef.setCollisionHalfHeight(31);
		
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: 200x50 Door (fixed)");
		appearanceDef.setID(50009);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(200, 50);
		appearanceDef.setTextureDetails(textureFile2,
		                                0.0f / textureWidth, 256.0f / textureHeight, 200.0f / textureWidth, 306.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		// The fixed door uses the rectangle collision type and the rotatable door below uses the
		// rotated-rectangle type over the same texture cell. Half sizes of 98 by 23 give a 196 by
		// 46 box, slightly inside the 200 by 50 sprite.
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(98);
		appearanceDef.setCollisionHalfHeight(23);

		// reusing the same texture
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: 200x50 Door (rotatable)");
		appearanceDef.setID(50010);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(200, 50);
		appearanceDef.setTextureDetails(textureFile2,
		                                0.0f / textureWidth, 256.0f / textureHeight, 200.0f / textureWidth, 306.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(98);
		appearanceDef.setCollisionHalfHeight(23);

		//128x128 hazard-magnet
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Hazard - Magnet");
		appearanceDef.setID(50024);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(128, 128);
		appearanceDef.setTextureDetails(textureFile2,
		                                896.0f / textureWidth, 128.0f / textureHeight, 1024.0f / textureWidth, 256.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//175x145 hazard-fan
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Hazard - Fan");
		appearanceDef.setID(50023);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(175, 145);
		appearanceDef.setTextureDetails(textureFile2,
		                                175.0f / textureWidth, 704.0f / textureHeight, 350.0f / textureWidth, 849.0f / textureHeight);
		// Three frames at three per row form one row of 175-pixel cells starting at x = 175. The
		// static variant below uses the cell at x = 0 on its own.
		appearanceDef.setTotalFrames(3);
		appearanceDef.setFramesPerRow(3);
		appearanceDef.setFramesPerSecond(15);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//175x145 hazard-fan
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Hazard - Fan (static state)");
		appearanceDef.setID(50026);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(175, 145);
		appearanceDef.setTextureDetails(textureFile2,
		                                0.0f / textureWidth, 704.0f / textureHeight, 175.0f / textureWidth, 849.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Universal Spider (running)");
		appearanceDef.setID(50027);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(100, 100);
		appearanceDef.setTextureDetails(textureFile2,
		                                400.0f / textureWidth, 500.0f / textureHeight, 500.0f / textureWidth, 600.0f / textureHeight);
		// The running and idle spiders use 100-pixel cells in the same column, at y = 500 and y =
		// 300. Each has 12 frames in two rows of six.
		appearanceDef.setTotalFrames(12);
		appearanceDef.setFramesPerRow(6);
		appearanceDef.setFramesPerSecond(15);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Universal Spider (idle)");
		appearanceDef.setID(50028);
		appearanceDef.setSaveable(false);
		appearanceDef.setSize(100, 100);
		appearanceDef.setTextureDetails(textureFile2,
		                                400.0f / textureWidth, 300.0f / textureHeight, 500.0f / textureWidth, 400.0f / textureHeight);
		appearanceDef.setTotalFrames(12);
		appearanceDef.setFramesPerRow(6);
		appearanceDef.setFramesPerSecond(15);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(50);
		appearanceDef.setCollisionHalfHeight(50);

		//Block
		appearanceDef = CLgame2instance.game2appearanceDefs.getFree();
		appearanceDef.setName("BUILTIN: Block");
		appearanceDef.setID(50029);
		appearanceDef.setSaveable(false);
		// The block rectangle spans 0 to 384 by 320 to 696, which is 384 by 376 pixels; half sizes
		// 185 and 175 give a 370 by 350 collision box.
		appearanceDef.setSize(384, 376);
		appearanceDef.setTextureDetails(textureFile2,
		                                0.0f / textureWidth, 320.0f / textureHeight, 384.0f / textureWidth, 696.0f / textureHeight);
		appearanceDef.setTotalFrames(1);
		appearanceDef.setFramesPerRow(1);
		appearanceDef.setFramesPerSecond(1);
		appearanceDef.setCollisionType(CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE);
		appearanceDef.setCollisionOffsetX(0);
		appearanceDef.setCollisionOffsetY(0);
		appearanceDef.setCollisionHalfWidth(185);
		appearanceDef.setCollisionHalfHeight(175);
		
	}

	/// <summary>
	/// Appends the built-in item defs with IDs 40000 to 40019, each not saveable and linked to a
	/// built-in appearance def through getID. Those lookups only find the built-in appearances if
	/// addBuiltInAppearanceDefs has already run. In unpack that holds when an appearance-defs chunk
	/// came earlier in the file, or when the terminator adds all three sets in order.
	/// </summary>
	void addBuiltInItemDefs()
	{
		//0 -- this is the "in-game default" player start
		CLgame2itemDef itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Player Start");
		// Appearance IDs are paired by hand, not by a fixed offset: this one uses 50000, and
		// further down Fast (40016) uses 50020 while Grow (40017) uses 50019.
		itemDef.setID(40000);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_PLAYER_START_POS);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50000));
		
		//1
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Checkpoint");
		itemDef.setID(40001);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_CHECKPOINT);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50001));
		
		//2
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Destination");
		itemDef.setID(40002);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_DESTINATION);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50002));
		
		//3
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Collectible");
		itemDef.setID(40003);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_COLLECTIBLE);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50003));
		
		//4
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Health Refill");
		itemDef.setID(40004);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_HEALTH_REFILL);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50004));
		
		//5
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Slow");
		itemDef.setID(40005);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SLOW);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50005));
		
		//6
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Shrink");
		itemDef.setID(40006);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SHRINK);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50006));
		
		//7
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Reverse");
		itemDef.setID(40007);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_REVERSE);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50007));

		//8
		itemDef = CLgame2instance.game2itemDefs.getFree();
		// Keys and locks link to appearances 50011 to 50018 in the same red, yellow, green, blue
		// order as their item IDs 40008 to 40015.
		itemDef.setName("BUILTIN: Key (Red)");
		itemDef.setID(40008);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_RED);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50011));

		//9
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Key (Yellow)");
		itemDef.setID(40009);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_YELLOW);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50012));
		
		//10
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Key (Green)");
		itemDef.setID(40010);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_GREEN);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50013));
		
		//11
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Key (Blue)");
		itemDef.setID(40011);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_BLUE);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50014));
		
		//12
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Lock (Red)");
		itemDef.setID(40012);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_RED);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50015));
		
		//13
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Lock (Yellow)");
		itemDef.setID(40013);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_YELLOW);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50016));
		
		//14
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Lock (Green)");
		itemDef.setID(40014);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_GREEN);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50017));
		
		//15
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Lock (Blue)");
		itemDef.setID(40015);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_BLUE);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50018));
		
		//16
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Fast");
		itemDef.setID(40016);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FAST);
		// Fast takes appearance 50020 and Grow, next, takes 50019, so subtracting 40000 from an
		// item ID does not give its appearance ID.
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50020));
		
		//17
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Grow");
		itemDef.setID(40017);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_GROW);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50019));
		
		//18
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Freeze");
		itemDef.setID(40018);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FREEZE);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50021));

		//19 : powerup-ring-magnet
		itemDef = CLgame2instance.game2itemDefs.getFree();
		itemDef.setName("BUILTIN: Powerup - Ring Magnet");
		itemDef.setID(40019);
		itemDef.setSaveable(false);
		itemDef.setItemType(CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_RING_MAGNET);
		itemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50025));
	}
	
	/// <summary>
	/// Appends the built-in moving-item defs with IDs 45000 to 45011, all not saveable. Each has a
	/// movement type, a moving-item type and appearance defs looked up by ID, so the built-in
	/// appearance defs need to exist first, as they do for item defs.
	/// </summary>
	void addBuiltInMovingItemDefs()
	{
		CLgame2movingItemDef movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: 64px Spider Sine");
		movingItemDef.setID(45000);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50008));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_ENEMY);
		
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: 200px Moving Door (fixed)");
		movingItemDef.setID(45001);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50009));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DOOR);
		
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: 200px Moving Door (rotatable)");
		movingItemDef.setID(45002);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50010));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DOOR);
		
		// The locked doors reuse door appearances 50009 and 50010 but move with DOOR_SINE instead
		// of the one-pause sawtooth used by the moving doors above.
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: 200px Locked Door (fixed)");
		movingItemDef.setID(45003);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50009));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DOOR);
		
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: 200px Locked Door (rotatable)");
		movingItemDef.setID(45004);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50010));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DOOR);

		// arrow movement type
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Moving Arrow Decoration");
		movingItemDef.setID(45005);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_ONEWAY);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50022));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DECORATION);

		// hazard-fan
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Hazard - Fan (faces left)");
		movingItemDef.setID(45006);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50023));
		// Fans set four appearances: active 50023, idle 50026, and the running and idle spider
		// appearances 50027 and 50028 as the attached pair. The magnet defs below set the attached
		// pair but no idle appearance of their own.
		movingItemDef.setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026));
		movingItemDef.setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027));
		movingItemDef.setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN);

		// hazard-magnet
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Hazard - Magnet (faces left)");
		movingItemDef.setID(45007);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50024));
		movingItemDef.setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027));
		movingItemDef.setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET);

		// hazard-fan - mirrored
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Hazard - Fan (faces right)");
		movingItemDef.setID(45008);
		movingItemDef.setSaveable(false);
		// Mirrored variant: it has the same appearances and movement as 45006, and only the
		// mirrored flag and the name differ.
		movingItemDef.setMirrored(true);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50023));
		movingItemDef.setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026));
		movingItemDef.setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027));
		movingItemDef.setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN);

		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Block Sawtooth");
		movingItemDef.setID(45009);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		// The two block defs share appearance 50029 and differ only in movement: a two-pause
		// sawtooth here and a sine below.
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_2_PAUSE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50029));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_BLOCK);

		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Block Sine");
		movingItemDef.setID(45010);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(false);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50029));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_BLOCK);

		// hazard-magnet - mirrored
		movingItemDef = CLgame2instance.game2movingItemDefs.getFree();
		movingItemDef.setName("BUILTIN: Hazard - Magnet (faces right)");
		movingItemDef.setID(45011);
		movingItemDef.setSaveable(false);
		movingItemDef.setMirrored(true);
		movingItemDef.setMovingItemMovementType(CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE);
		movingItemDef.setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50024));
		movingItemDef.setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027));
		movingItemDef.setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028));
		movingItemDef.setMovingItemType(CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET);
	}

	/// <summary>
	/// Checks the file header, then reads chunks in whatever order the file stores them until a
	/// terminator. Returns true only at the terminator. A failing sub-unpack or an unknown chunk
	/// type returns false at once and leaves data from earlier chunks in place. Every read advances
	/// the shared bit stream, so each case must consume exactly the fields stored for its chunk
	/// type.
	/// </summary>
	bool unpack(CLbitStream bitStream)
	{
		// These flags record which definition chunks were present, so the terminator adds
		// built-ins only for the kinds that were not already handled.
		bool appearanceDefsRead = false;
		bool itemDefsRead = false;
		bool movingItemDefsRead = false;

		//first of all, make sure this is a valid map file
		if (!bitStream.checkHeaderAndFileContentType(CLgame2constants.e_fileContentType.FILECONTENTTYPE_GAME2_MAP))
		{
			// A wrong header or content type stops here, before any collection is touched.
			return false;
		}
			
		//now read in the different chunks until terminator
		bool unpackCompleted = false;
		// The loop ends only through a return: at the terminator, on an unknown chunk type, or
		// when a sub-unpack fails.
		while (!unpackCompleted)
		{
			//get the chunk type, and check valid
			CLgame2constants.e_fileChunkType chunkType = bitStream.readFileChunkType();

			switch (chunkType)
			{
				// Every header chunk first empties all pools and shared collections, so anything
				// read before it is lost; content chunks therefore have to follow the header. V1
				// stores no fields: every setting comes from fixed values, with both textures set
				// to the fixed JPG sheets and all target times set to 60 seconds.
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MAP_HEADER_V1:
				{
					CLglobals.showDeprecationWarning();
					polys.freeAll();
					points.freeAll();
					CLgame2instance.game2items.freeAll();
					CLgame2instance.game2itemDefs.freeAll();
					CLgame2instance.game2movingItems.freeAll();
					CLgame2instance.game2movingItemDefs.freeAll();
					CLgame2instance.game2triggers.freeAll();
					CLgame2instance.game2appearanceDefs.freeAll();

					setMusicTrackNum(e_musicTrackNum.MUSIC_GAME2_1A);
					// The setters load and retain these textures immediately, during load,
					// releasing any texture this map already held.
					setBackgroundTextureFileName("Background1_1024x1024_jpg", true);
					setForegroundTextureFileName("Foreground1_1024x1024_jpg", true);
					regularTargetTimeSeconds = 60.0f;
					// Chained assignment: both platinum times take the regular value.
					platinumTargetTimeSeconds_PSM = platinumTargetTimeSeconds_iOS = regularTargetTimeSeconds;
					musicTrackNum = e_musicTrackNum.MUSIC_GAME2_1A;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MAP_HEADER_V2:
				{
					CLglobals.showDeprecationWarning();
					polys.freeAll();
					points.freeAll();
					CLgame2instance.game2items.freeAll();
					CLgame2instance.game2itemDefs.freeAll();
					CLgame2instance.game2movingItems.freeAll();
					CLgame2instance.game2movingItemDefs.freeAll();
					CLgame2instance.game2triggers.freeAll();
					CLgame2instance.game2appearanceDefs.freeAll();

					setMusicTrackNum(e_musicTrackNum.MUSIC_GAME2_1A);
					setBackgroundTextureFileName("Background1_1024x1024_jpg", true);
					setForegroundTextureFileName("Foreground1_1024x1024_jpg", true);
					// V2 stores a float8 regular time and then a 7-bit music track (0 to 127, cast
					// straight to the enum), in that order. The platinum times copy the regular
					// time.
					regularTargetTimeSeconds = bitStream.readFloat8();
					platinumTargetTimeSeconds_PSM = platinumTargetTimeSeconds_iOS = regularTargetTimeSeconds;
					musicTrackNum = (e_musicTrackNum)((int)bitStream.readUnsignedBits(7));
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MAP_HEADER_V3:
				{
					CLglobals.showDeprecationWarning();
					polys.freeAll();
					points.freeAll();
					CLgame2instance.game2items.freeAll();
					CLgame2instance.game2itemDefs.freeAll();
					CLgame2instance.game2movingItems.freeAll();
					CLgame2instance.game2movingItemDefs.freeAll();
					CLgame2instance.game2triggers.freeAll();
					CLgame2instance.game2appearanceDefs.freeAll();

					setBackgroundTextureFileName("Background1_1024x1024_jpg", true);
					setForegroundTextureFileName("Foreground1_1024x1024_jpg", true);
					// V3 stores the regular time, the iOS platinum time and a 7-bit music track in
					// that order; the PSM time copies the iOS one.
					regularTargetTimeSeconds = bitStream.readFloat8();
					platinumTargetTimeSeconds_iOS = bitStream.readFloat8();
					platinumTargetTimeSeconds_PSM = platinumTargetTimeSeconds_iOS;
					musicTrackNum = (e_musicTrackNum)((int)bitStream.readUnsignedBits(7));
					// The track just read is replaced by MUSIC_GAME2_1A. The 7 bits are still read
					// so that the next chunk type is read from the right position.
					setMusicTrackNum(e_musicTrackNum.MUSIC_GAME2_1A);
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MAP_HEADER_V4:
				{
					CLglobals.showDeprecationWarning();
					polys.freeAll();
					points.freeAll();
					CLgame2instance.game2items.freeAll();
					CLgame2instance.game2itemDefs.freeAll();
					CLgame2instance.game2movingItems.freeAll();
					CLgame2instance.game2movingItemDefs.freeAll();
					CLgame2instance.game2triggers.freeAll();
					CLgame2instance.game2appearanceDefs.freeAll();

					// V4 is the first header to store textures. Its layout is the music track,
					// then a JPG flag followed by a string for each of background and foreground,
					// then the regular and iOS times; the PSM time copies the iOS one.
					musicTrackNum = (e_musicTrackNum)((int)bitStream.readUnsignedBits(7));

					//background texture
					bool isJPG = bitStream.readBool();
					string tempString = bitStream.readString();
					// The setter releases any background texture already held and retains this one
					// immediately, which is why initialise later finds a nonzero ID and skips its
					// own load.
					setBackgroundTextureFileName(tempString, isJPG);

					//foreground texture
					isJPG = bitStream.readBool();
					tempString = bitStream.readString();
					setForegroundTextureFileName(tempString, isJPG);

					regularTargetTimeSeconds = bitStream.readFloat8();
					platinumTargetTimeSeconds_iOS = bitStream.readFloat8();
					platinumTargetTimeSeconds_PSM = platinumTargetTimeSeconds_iOS;
				}
					break;

				// V5 has the V4 layout plus a separately stored PSM time, and it raises no
				// deprecation warning.
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MAP_HEADER_V5:
				{
					polys.freeAll();
					points.freeAll();
					CLgame2instance.game2items.freeAll();
					CLgame2instance.game2itemDefs.freeAll();
					CLgame2instance.game2movingItems.freeAll();
					CLgame2instance.game2movingItemDefs.freeAll();
					CLgame2instance.game2triggers.freeAll();
					CLgame2instance.game2appearanceDefs.freeAll();

					musicTrackNum = (e_musicTrackNum)((int)bitStream.readUnsignedBits(7));

					//background texture
					bool isJPG = bitStream.readBool();
					string tempString = bitStream.readString();
					setBackgroundTextureFileName(tempString, isJPG);

					//foreground texture
					isJPG = bitStream.readBool();
					tempString = bitStream.readString();
					setForegroundTextureFileName(tempString, isJPG);

					regularTargetTimeSeconds = bitStream.readFloat8();
					platinumTargetTimeSeconds_iOS = bitStream.readFloat8();
					platinumTargetTimeSeconds_PSM = bitStream.readFloat8();
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_POINTS:
				{
					// Each sub-unpacker reads its own chunk body from the same stream, and a false
					// result aborts the whole map.
					if (!points.unpack(bitStream))
						return false;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_POLYS:
				{
					// Polys are read into this map's own pool; the shared collections are not
					// touched by this chunk.
					if (!polys.unpack(bitStream))
						return false;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_APPEARANCE_DEFS:
				{
					// The file's defs are read first, then the built-ins are appended after them
					// and the flag is set so the terminator does not add them again. Any further
					// chunk of this type would append the built-ins a second time.
					if (!CLgame2instance.game2appearanceDefs.unpack(bitStream))
						return false;

					addBuiltInAppearanceDefs();
					appearanceDefsRead = true;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_DEFS:
				{
					if (!CLgame2instance.game2itemDefs.unpack(bitStream))
						return false;

					// Item defs link to appearances by ID at this point, so built-in appearances
					// are found only if an appearance-defs chunk came earlier in the file.
					addBuiltInItemDefs();
					itemDefsRead = true;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEFS:
				{
					if (!CLgame2instance.game2movingItemDefs.unpack(bitStream))
						return false;

					addBuiltInMovingItemDefs();
					movingItemDefsRead = true;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEMS:
				{
					// Instance chunks are read as stored and no built-ins are added for them; load
					// supplies defaults afterwards when these collections are empty.
					if (!CLgame2instance.game2items.unpack(bitStream))
						return false;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEMS:
				{
					if (!CLgame2instance.game2movingItems.unpack(bitStream))
						return false;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_TRIGGERS:
				{
					if (!CLgame2instance.game2triggers.unpack(bitStream))
						return false;
				}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
				{
					// Prints the used and free counts for points and polys every time, not behind
					// the debug-text check used in initialise and load.
					Console.Write("num points " + points.getNumUsed() + "/" + points.getNumFree() + ", num polys " + polys.getNumUsed() + "/" + polys.getNumFree() + "\n");

					// Built-ins are added here for any definition kind the file lacked.
					// Appearances come first because item and moving-item defs look up appearance
					// IDs.
					if (!appearanceDefsRead)
						addBuiltInAppearanceDefs();
					if (!itemDefsRead)
						addBuiltInItemDefs();
					if (!movingItemDefsRead)
						addBuiltInMovingItemDefs();

					return true;
				}
					
				default:
				{
					// Any chunk type not listed above, including a newer one, fails the whole
					// unpack.
					Console.Write("Didn't expect file chunk type " + chunkType + "\n");
					return false;
				}
			}
		}

		return false;
	}
}
