/*
 * Defines a kind of moving item that many placed instances share: its movement curve, its kind
 * (enemy, decoration, door and so on), a mirrored flag, and four appearance definitions held with
 * reference counts. Each appearance setter releases the old reference and takes the new one, and
 * free drops all four through those setters. The six unpack methods read successive file layouts.
 * Each starts with the standard fields, then the movement type and main appearance. Later layouts
 * add the item type, the mirrored flag and explicit idle and attached appearances, and older ones
 * fill these with fixed values.
 */
using Sce.PlayStation.Core.Graphics;

public class CLgame2movingItemDef : CLassetListNodeTemplate, CLIfreeable
{
	/// <summary>
	/// Read from 4 bits on load; the instances treat CIRCULAR separately and every other type as
	/// movement along a line.
	/// </summary>
	public enum e_movingItemMovementType { GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE, GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH,
					GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE, GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_2_PAUSE, GAME2MOVINGITEMMOVEMENTTYPE_CIRCULAR,
					GAME2MOVINGITEMMOVEMENTTYPE_ONEWAY, GAME2MOVINGITEMMOVEMENTTYPE_DOOR_LINEAR, GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE };
	
	/// <summary>
	/// unpackV2 reads this in 2 bits, reaching only the first four values; unpackV3 onward use 3
	/// bits.
	/// </summary>
	public enum e_movingItemType { GAME2MOVINGITEMTYPE_ENEMY, GAME2MOVINGITEMTYPE_DECORATION, GAME2MOVINGITEMTYPE_DOOR, GAME2MOVINGITEMTYPE_BLOCK,
					GAME2MOVINGITEMTYPE_HAZARD_FAN, GAME2MOVINGITEMTYPE_HAZARD_MAGNET };
	
	/// <summary>
	/// Selects which ID namespace this definition belongs to; CLgame2movingItemDefs.getID and
	/// getNextID both filter on it.
	/// </summary>
	private bool saveable;
	
	private e_movingItemMovementType movingItemMovementType;

	private CLgame2appearanceDef appearanceDef;
	private CLgame2appearanceDef idleAppearanceDef;
	private CLgame2appearanceDef attachedAppearanceDef;
	private CLgame2appearanceDef attachedIdleAppearanceDef;
	
	private e_movingItemType movingItemType;
	
	private bool mirrored;
	
	/// <summary>
	/// movingItemMovementType is not set here, so a new definition starts with the enum's first
	/// value, LINEAR_SINE.
	/// </summary>
	public CLgame2movingItemDef()
	{
		string newName = "unnamed_CLgame2movingItemDef";
		setName(newName);
		
		saveable = true;
		
		appearanceDef = null;
		idleAppearanceDef = null;
		attachedAppearanceDef = null;
		attachedIdleAppearanceDef = null;
		
		movingItemType = e_movingItemType.GAME2MOVINGITEMTYPE_ENEMY;
		
		mirrored = false;
	}

	// CLIfreeable methods

	public void free()
	{
		// Only saveable and the appearance references are reset; movement type, item type and
		// mirroring keep their values until the next unpack sets them.
		saveable = true;

		if (appearanceDef != null)
			setAppearanceDef(null);
		if (idleAppearanceDef != null)
			setIdleAppearanceDef(null);
		if (attachedAppearanceDef != null)
			setAttachedAppearanceDef(null);
		if (attachedIdleAppearanceDef != null)
			setAttachedIdleAppearanceDef(null);
	}

	// Other methods

	public bool isSaveable()
	{
		return saveable;
	}

	public e_movingItemMovementType getMovingItemMovementType()
	{
		return movingItemMovementType;
	}

	public CLgame2appearanceDef getAppearanceDef()
	{
		return appearanceDef;
	}
	
	public CLgame2appearanceDef getIdleAppearanceDef()
	{
		return idleAppearanceDef;
	}
	
	public CLgame2appearanceDef getAttachedAppearanceDef()
	{
		return attachedAppearanceDef;
	}
	
	public CLgame2appearanceDef getAttachedIdleAppearanceDef()
	{
		return attachedIdleAppearanceDef;
	}
	
	public e_movingItemType getMovingItemType()
	{
		return movingItemType;
	}
	
	public bool collidesWithPlayer()
	{
		// Every type except decoration collides, including doors, blocks and the hazards.
		return (movingItemType != e_movingItemType.GAME2MOVINGITEMTYPE_DECORATION);
	}
	
	public bool isMirrored()
	{
		return mirrored;
	}

	public void setSaveable(bool s)
	{
		saveable = s;
	}

	public void setMovingItemMovementType(e_movingItemMovementType mimt)
	{
		movingItemMovementType = mimt;
	}

	public void setAppearanceDef(CLgame2appearanceDef a)
	{
		// Null is allowed as both the old and the new value, which is how free clears the field;
		// passing the current appearance leaves its count unchanged.
		if (appearanceDef != null)
			appearanceDef.decrementRefCount();
		appearanceDef = a;
		if (appearanceDef != null)
			appearanceDef.incrementRefCount();
	}
	
	public void setIdleAppearanceDef(CLgame2appearanceDef a)
	{
		if (idleAppearanceDef != null)
			idleAppearanceDef.decrementRefCount();
		idleAppearanceDef = a;
		if (idleAppearanceDef != null)
			idleAppearanceDef.incrementRefCount();
	}
	
	public void setAttachedAppearanceDef(CLgame2appearanceDef a)
	{
		if (attachedAppearanceDef != null)
			attachedAppearanceDef.decrementRefCount();
		attachedAppearanceDef = a;
		if (attachedAppearanceDef != null)
			attachedAppearanceDef.incrementRefCount();
	}
	
	public void setAttachedIdleAppearanceDef(CLgame2appearanceDef a)
	{
		if (attachedIdleAppearanceDef != null)
			attachedIdleAppearanceDef.decrementRefCount();
		attachedIdleAppearanceDef = a;
		if (attachedIdleAppearanceDef != null)
			attachedIdleAppearanceDef.incrementRefCount();
	}
	
	public void setMovingItemType(e_movingItemType mit)
	{
		movingItemType = mit;
	}
	
	public void setMirrored(bool m)
	{
		mirrored = m;
	}

	public bool unpack(CLbitStream bitStream)
	{
		// The standard fields must be read first so the reads that follow start at the right bit.
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		// This local shadows the field of the same name: it chooses where the appearance ID is
		// looked up and does not change this definition's own saveable flag.
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		// The V1 layout has no type, mirror flag or extra appearances, so these take fixed values,
		// and the three extra appearances are looked up by fixed IDs under the same saveable flag.
		setMovingItemType(e_movingItemType.GAME2MOVINGITEMTYPE_ENEMY);
		setMirrored(false);
		setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026, saveable));
		setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027, saveable));
		setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028, saveable));
		return true;
	}
	
	public bool unpackV2(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		// Only 2 bits here, so this layout can express enemy, decoration, door or block only.
		setMovingItemType((e_movingItemType)bitStream.readUnsignedBits(2));
		setMirrored(false);
		setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026, saveable));
		setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027, saveable));
		setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028, saveable));
		return true;
	}
	
	public bool unpackV3(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		setMovingItemType((e_movingItemType)bitStream.readUnsignedBits(3));
		setMirrored(false);
		setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026, saveable));
		setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027, saveable));
		setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028, saveable));
		return true;
	}
	
	public bool unpackV4(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		setMovingItemType((e_movingItemType)bitStream.readUnsignedBits(3));
		// V4 adds the mirror flag after the 3-bit type; the extra appearances still come from
		// fixed IDs.
		setMirrored(bitStream.readBool());
		setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50026, saveable));
		setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50027, saveable));
		setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(50028, saveable));
		return true;
	}

	public bool unpackV5(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		setMovingItemType((e_movingItemType)bitStream.readUnsignedBits(3));
		setMirrored(bitStream.readBool());
		// V5 stores the three extra appearance IDs explicitly, and each is looked up among
		// saveable appearances regardless of the flag read above.
		appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, true));
		appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, true));
		appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, true));
		return true;
	}

	public bool unpackV6(CLbitStream bitStream)
	{
		unpackStandardFields(bitStream);
		setMovingItemMovementType((e_movingItemMovementType)bitStream.readUnsignedBits(4));
		bool saveable = bitStream.readBool();
		int appearanceDefID = (int)bitStream.readUnsignedBits(16);
		setAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		setMovingItemType((e_movingItemType)bitStream.readUnsignedBits(3));
		setMirrored(bitStream.readBool());
		// In V6 each extra appearance has a presence bit followed by its own saveable flag and ID.
		// When the bit is clear, the field keeps its current value, which is null on a fresh or
		// freed definition.
		if (bitStream.readBool())
		{
			saveable = bitStream.readBool();
			appearanceDefID = (int)bitStream.readUnsignedBits(16);
			setIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		}
		if (bitStream.readBool())
		{
			saveable = bitStream.readBool();
			appearanceDefID = (int)bitStream.readUnsignedBits(16);
			setAttachedAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		}
		if (bitStream.readBool())
		{
			saveable = bitStream.readBool();
			appearanceDefID = (int)bitStream.readUnsignedBits(16);
			setAttachedIdleAppearanceDef(CLgame2instance.game2appearanceDefs.getID(appearanceDefID, saveable));
		}
		return true;
	}
}
