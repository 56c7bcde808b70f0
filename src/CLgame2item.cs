/*
 * Represents one placed level item: a reference-counted link to its shared CLgame2itemDef plus its
 * own position, angle, enabled flag and lifetime. Instances come from the
 * CLgame2instance.game2items pool. getClone draws from that pool, and the pool's free method calls
 * free here to drop the definition reference. packV4 writes the fields to a CLbitStream in a fixed
 * order. unpackV1 to unpackV4 each read one layout, from oldest to current, and set any field a
 * layout lacks to zero.
 */
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core;

// A specific instance of a level item, e.g. a coin at a specific location in the level

public class CLgame2item : CLIfreeable, CLIhasID
{
	public const int numKeyColors = 4; // red, yellow, green, blue keys and locks

	private int id;
	
	private CLgame2itemDef itemDef;
	private float posX, posY;
	private float angleRad;
	
	private bool enabled;
	private float lifetime;

	public CLgame2item()
	{
		itemDef = null;
		enabled = true;
		lifetime = 0.0f;
	}

	public int getID()
	{
		return id;
	}

	public void setID(int _id)
	{
		id = _id;
	}

	public CLgame2itemDef getItemDef()
	{
		return itemDef;
	}
	
	public float getPosX()
	{
		return posX;
	}
	
	public float getPosY()
	{
		return posY;
	}
	
	public float getAngleRad()
	{
		return angleRad;
	}

	public bool getEnabled()
	{
		return enabled;
	}

	public float getLifetime()
	{
		return lifetime;
	}

	public void setPos(float x, float y)
	{
		posX = x;
		posY = y;
	}
	
	public void setAngleRad(float val)
	{
		angleRad = val;
	}

	public void setEnabled(bool val)
	{
		enabled = val;
	}

	public void setLifetime(float lt)
	{
		lifetime = lt;
	}

	// CLIfreeable methods
	
	public void free()
	{
		// Clearing the field after decrementing stops a second free from decrementing the
		// definition's count again.
		if (itemDef != null)
		{
			itemDef.decrementRefCount();
			itemDef = null;
		}
	}

	// Other methods

	public void setItemDef(CLgame2itemDef itd)
	{
		// The old definition is released before the new one is taken, so passing the current
		// definition leaves its count unchanged; itd must be non-null since incrementRefCount is
		// called on it.
		if (itemDef != null)
			itemDef.decrementRefCount();
		itemDef = itd;
		itemDef.incrementRefCount();
	}
	
	public CLgame2item getClone()
	{
		// Returns null when the pool has no free instance. The ID is not copied to the clone, and
		// the clone shares the same definition, raising its reference count.
		CLgame2item newItem = CLgame2instance.game2items.getFree();
		if (newItem != null)
		{
			newItem.setItemDef(itemDef);
			newItem.setPos(posX, posY);
			newItem.setAngleRad(angleRad);
			newItem.setEnabled(enabled);
			newItem.setLifetime(lifetime);
		}
		return newItem;
	}

	public void packV4(CLbitStream bitStream)
	{
		// Field order here must match unpackV4 exactly, because the stream carries no field names.
		bitStream.addBool(itemDef.isSaveable());
		bitStream.addUnsignedBits((uint)itemDef.getID(), 16);
		bitStream.addFloat8(posX);
		bitStream.addFloat8(posY);
		bitStream.addFloat8(angleRad);
		bitStream.addBool(enabled);
		bitStream.addFloat8(lifetime);
	}

	public bool unpackV1(CLbitStream bitStream)
	{
		// The V1 layout has no saveable flag, so the definition is looked up among saveable ones;
		// angle and lifetime are absent and set to zero, and enabled is a single raw bit.
		int tempID = (int)(bitStream.readUnsignedBits(16));
		setItemDef(CLgame2instance.game2itemDefs.getID(tempID, true));
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		angleRad = 0;
		enabled = bitStream.readUnsignedBits(1) > 0;
		lifetime = 0.0f;
		return true;
	}

	public bool unpackV2(CLbitStream bitStream)
	{
		// V2 adds the saveable flag ahead of the definition ID, with angle and lifetime still
		// absent; V3 then adds the angle and V4 the lifetime, each in the position shown.
		bool saveable = bitStream.readBool();
		int tempID = (int)(bitStream.readUnsignedBits(16));
		setItemDef(CLgame2instance.game2itemDefs.getID(tempID, saveable));
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		angleRad = 0;
		enabled = bitStream.readBool();
		lifetime = 0.0f;
		return true;
	}

	public bool unpackV3(CLbitStream bitStream)
	{
		bool saveable = bitStream.readBool();
		int tempID = (int)(bitStream.readUnsignedBits(16));
		setItemDef(CLgame2instance.game2itemDefs.getID(tempID, saveable));
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		angleRad = bitStream.readFloat8();
		enabled = bitStream.readBool();
		lifetime = 0.0f;
		return true;
	}
	
	public bool unpackV4(CLbitStream bitStream)
	{
		bool saveable = bitStream.readBool();
		int tempID = (int)(bitStream.readUnsignedBits(16));
		setItemDef(CLgame2instance.game2itemDefs.getID(tempID, saveable));
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		angleRad = bitStream.readFloat8();
		enabled = bitStream.readBool();
		lifetime = bitStream.readFloat8();
		return true;
	}
}
