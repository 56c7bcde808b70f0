/// <summary>
/// Item definition: an item type plus one shared appearance definition held by reference count.
/// setAppearanceDef lowers the old appearance's count and raises the new one's, and free drops the
/// reference, so an appearance's count tracks the item defs using it. Each unpack reader reads the
/// ID and name, the type and a 16-bit appearance ID that is resolved through the global appearance
/// pool, so appearances must be loaded first. V1 always looks among saveable appearances, while V2
/// and V3 read that flag from the stream.
/// </summary>
public class CLgame2itemDef : CLassetListNodeTemplate, CLIfreeable
{
	public enum e_itemType {
		GAME2ITEMTYPE_PLAYER_START_POS,
		GAME2ITEMTYPE_CHECKPOINT,
		GAME2ITEMTYPE_DESTINATION,
		GAME2ITEMTYPE_COLLECTIBLE,
		GAME2ITEMTYPE_HEALTH_REFILL,
		GAME2ITEMTYPE_POWERUP_SLOW,
		GAME2ITEMTYPE_POWERUP_SHRINK,
		GAME2ITEMTYPE_POWERUP_REVERSE,
		GAME2ITEMTYPE_DECORATION,
		GAME2ITEMTYPE_KEY_RED,
		GAME2ITEMTYPE_KEY_YELLOW,
		GAME2ITEMTYPE_KEY_GREEN,
		GAME2ITEMTYPE_KEY_BLUE,
		GAME2ITEMTYPE_LOCK_RED,
		GAME2ITEMTYPE_LOCK_YELLOW,
		GAME2ITEMTYPE_LOCK_GREEN,
		GAME2ITEMTYPE_LOCK_BLUE,
		GAME2ITEMTYPE_POWERUP_FAST,
		GAME2ITEMTYPE_POWERUP_GROW,
		GAME2ITEMTYPE_POWERUP_FREEZE,
		GAME2ITEMTYPE_POWERUP_RING_MAGNET,
	};

	private bool saveable;

	private e_itemType itemType;
	private CLgame2appearanceDef appearanceDef;

	//Default constructor of CLgame2itemDef
	public CLgame2itemDef()
	{
		string name = "unnamed_CLgame2itemDef";
		setName(name);
		saveable = true;
		appearanceDef = null;
	}

	public void free()
	{
		saveable = true;

		if (appearanceDef != null){ 
			appearanceDef.decrementRefCount();
			appearanceDef = null;
		}
	}
	
	public bool isSaveable()
	{
		return saveable;
	}
	
	public e_itemType getItemType()
	{
		return itemType;
	}

	public CLgame2appearanceDef getAppearanceDef()
	{
		return appearanceDef;
	}

	public void setSaveable(bool s)
	{
		saveable = s;
	}

	public void setItemType(e_itemType it)
	{
		itemType = it;
	}
	
	public void setAppearanceDef(CLgame2appearanceDef a)
	{
		if (appearanceDef != null)
			appearanceDef.decrementRefCount();
		appearanceDef = a;
		if (appearanceDef != null)
			appearanceDef.incrementRefCount();
	}

	//unpack contents from the stream
	public bool unpackV1(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);//myID & name
		
		setItemType((e_itemType)(int)(bitStream.readUnsignedBits(4)));			//itemType
		//read the appearance pointer
	     int appearanceDef_id = ((int)(bitStream.readUnsignedBits(16)));
		// An unknown ID makes getID return null, and setAppearanceDef then leaves the def with no
		// appearance.
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDef_id, true));//appearanceDef
	
		return true;
	}

	//unpack contents from the stream
	public bool unpackV2(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);//myID & name
		
		setItemType((e_itemType)(int)(bitStream.readUnsignedBits(4)));			//itemType
		// This local shadows the field; it only picks which appearance entries to match and is not
		// stored on this def.
		bool saveable = bitStream.readBool();
		//read the appearance pointer
        int appearanceDef_id = ((int)(bitStream.readUnsignedBits(16)));
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDef_id, saveable));//appearanceDef
	
		return true;
	}

	//unpack contents from the stream
	public bool unpackV3(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);//myID & name
		
		// The type widens to 5 bits (0..31) so that types numbered 16 and up, which 4 bits cannot
		// hold, can be read.
		setItemType((e_itemType)(int)(bitStream.readUnsignedBits(5)));			//itemType
		bool saveable = bitStream.readBool();
		//read the appearance pointer
        int appearanceDef_id = ((int)(bitStream.readUnsignedBits(16)));
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDef_id, saveable));//appearanceDef
	
		return true;
	}
}
