/*
 * Pool of moving-item definitions with ID allocation, lookup by ID and saveable flag, and loading
 * from a chunk sequence. unpack passes each chunk to the matching CLgame2movingItemDef reader,
 * versions 1 to 6, until it reaches a terminator chunk.
 */
using Sce.PlayStation.Core;

public class CLgame2movingItemDefs : CLassetBufferTemplate<CLgame2movingItemDef>
{
	public int getNextID()
	{
		// Only saveable definitions count, so the result is one past their highest ID, or 0 if
		// there are none. Example: saveable IDs 3 and 7 give 8.
		int nextID = -1;
		foreach(CLgame2movingItemDef movingItemDef in usedList.list)
		{
			if (!movingItemDef.isSaveable())
				continue;
			if (movingItemDef.getID() > nextID)
				nextID = movingItemDef.getID();
		}
		return (nextID + 1);
	}
	
	public CLgame2movingItemDef getID(int searchID, bool saveable)
	{
		foreach (CLgame2movingItemDef movingItemDef in usedList.list)
		{
			// Both the ID and the saveable flag must match, so a saveable and a non-saveable
			// definition may share an ID; null means no match.
			if ((movingItemDef.getID() == searchID) && (movingItemDef.isSaveable() == saveable))
				return movingItemDef;
		}
		return null;
	}

	public bool unpack(CLbitStream bitStream)
	{
		bool done = false;
		bool retVal = true;

		while (!done)
		{
			CLgame2constants.e_fileChunkType fileChunkType = bitStream.readFileChunkType();
			switch(fileChunkType)
			{
			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					// An empty pool or a failed read stops the loop and makes the result false;
					// definitions already read stay in use.
					if (movingItemDef == null || !movingItemDef.unpack(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;

			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V2:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					if (movingItemDef == null || !movingItemDef.unpackV2(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;

			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V3:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					if (movingItemDef == null || !movingItemDef.unpackV3(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;

			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V4:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					if (movingItemDef == null || !movingItemDef.unpackV4(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;

			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V5:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					if (movingItemDef == null || !movingItemDef.unpackV5(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;
			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_MOVING_ITEM_DEF_V6:
				{
					CLgame2movingItemDef movingItemDef = getFree();
					if (movingItemDef == null || !movingItemDef.unpackV6(bitStream))
					{
						done = true;
						retVal = false;
					}
				}
				break;
				
			// Only the terminator ends the loop with a true result.
			case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
				done = true;
				break;

			default:
				System.Console.WriteLine("Didn't expect file chunk type " + fileChunkType);
				done = true;
				retVal = false;
				break;
			}
		}
		return retVal;
	}
}
