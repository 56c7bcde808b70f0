/*
 * Pool of placed moving items with lookup by ID, release to the free list, and saving or loading
 * them as a chunk sequence ending in a terminator. Only one moving-item chunk layout is written
 * and read.
 */
using Sce.PlayStation.Core;

// Manages the instances of CLgame2movingItem

public class CLgame2movingItems : CLinstanceBufferTemplate<CLgame2movingItem>
{
	public CLgame2movingItem getID(int searchID)
	{
		foreach (CLgame2movingItem movingItem in usedList.list)
		{
			if (movingItem.getID() == searchID)
			{
				return movingItem;
			}
		}
		return null;
	}

	public void free(CLgame2movingItem movingItem)
	{
		if (movingItem == null)
			return;

		// The definition reference is released before the instance goes back on the free list.
		movingItem.free();
		
		usedList.remove(movingItem);
		freeList.addAtEnd(movingItem);
	}

	public void pack(CLbitStream bitStream)
	{
		foreach(CLgame2movingItem movingItem in usedList.list)
		{
			bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM);
			movingItem.pack(bitStream);
		}
		bitStream.addFileChunkType(CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR);
	}
	
	public bool unpack(CLbitStream bitStream)
	{
		// Loaded moving items get consecutive IDs in file order, starting at 20000 and then 20001.
		int movingItemID = 20000;

		bool done = false;
		while (!done)
		{
			CLgame2constants.e_fileChunkType fileChunkType = bitStream.readFileChunkType();
			switch(fileChunkType)
			{
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM:
					{
						CLgame2movingItem movingItem = getFree();
						// Pool exhaustion or a failed read returns false, and moving items already
						// read remain in use.
						if (movingItem == null)
							return false;
						movingItem.setID(movingItemID++);
						if (!movingItem.unpack(bitStream))
							return false;
					}
					break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
					return true;

				default:
					System.Console.Write("Didn't expect file chunk type " + fileChunkType + "\n");
					return false;
			}
		}
		return true;
	}
}
