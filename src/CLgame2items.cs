/*
 * Pool of placed level items with lookup by ID or by player-start type, release back to the free
 * list, and saving or loading the whole set as a chunk sequence. pack writes every item as a V4
 * chunk and ends with a terminator chunk. unpack accepts chunks in any of the four item layouts
 * until it reaches that terminator.
 */
using Sce.PlayStation.Core;

// Manages the instances of CLgame2item

public class CLgame2items : CLinstanceBufferTemplate<CLgame2item>
{
	public CLgame2item getID(int searchID)
	{
		// Linear search of the items in use; the first match wins, and null means no item has that
		// ID.
		foreach (CLgame2item item in usedList.list)
		{
			if (item.getID() == searchID)
			{
				return item;
			}
		}
		return null;
	}
	
	public CLgame2item getPlayerStart()
	{
		// Returns the first item whose definition is a player start position, or null if there is
		// none.
		foreach(CLgame2item item in usedList.list)
		{
			if (item.getItemDef().getItemType() == CLgame2itemDef.e_itemType.GAME2ITEMTYPE_PLAYER_START_POS)
				return item;
		}
		return null;
	}

	public void free(CLgame2item item)
	{
		if (item == null)
			return;

		// The definition reference is released before the instance moves to the free list, so a
		// reused instance starts without a stale definition.
		item.free();
		
		usedList.remove(item);
		freeList.addAtEnd(item);
	}

	public void pack(CLbitStream bitStream)
	{
		foreach(CLgame2item item in usedList.list)
		{
			bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_V4);
			item.packV4(bitStream);
		}
		bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR);
	}

	public bool unpack(CLbitStream bitStream)
	{
		// Loaded items get consecutive IDs in file order: the first chunk gets 10000, the next
		// 10001, and so on.
		int itemID = 10000;

		bool done = false;
		// The loop ends only through a return: the terminator chunk gives true, and an unknown
		// chunk type gives false.
		while (!done)
		{
			CLgame2constants.e_fileChunkType fileChunkType = bitStream.readFileChunkType();
			switch(fileChunkType)
			{
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_V1:
					{
						CLgame2item item = getFree();
						// A full pool or a failed chunk returns false at once, and items already
						// unpacked stay in the used list.
						if (item == null)
							return false;
						item.setID(itemID++);
						if (!item.unpackV1(bitStream))
							return false;
					}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_V2:
					{
						CLgame2item item = getFree();
						if (item == null)
							return false;
						item.setID(itemID++);
						if (!item.unpackV2(bitStream))
							return false;
					}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_V3:
					{
						CLgame2item item = getFree();
						if (item == null)
							return false;
						item.setID(itemID++);
						if (!item.unpackV3(bitStream))
							return false;
					}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_V4:
					{
						CLgame2item item = getFree();
						if (item == null)
							return false;
						item.setID(itemID++);
						if (!item.unpackV4(bitStream))
							return false;
					}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
					return true;

				default:
					System.Console.Write("Didn't expect file chunk type " + (int)fileChunkType + "\n");
					return false;
			}
		}
		return true;
	}
}
