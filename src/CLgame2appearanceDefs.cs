/*
 * Pool of appearance definitions that loads them from a chunked bit stream and looks them up by ID
 * and saveable flag. unpack takes a free node for each definition chunk and fills it with the V2
 * or V3 reader, stopping at a terminator. An empty pool, a reader failure or an unknown chunk type
 * returns false, and defs read before that stay in the used list.
 */
using System;

public class CLgame2appearanceDefs : CLassetBufferTemplate<CLgame2appearanceDef>
{
	public int getNextID()
	{
		// Only saveable defs count, so an empty or all-unsaveable list yields 0, and IDs 3 and 7
		// give 8.
		int maxID = -1;

		foreach (CLgame2appearanceDef item in usedList.list)
		{
			if (item.isSaveable())
				if (item.getID() > maxID)
					maxID = item.getID();
		}

		return maxID + 1;
	}

	//gets an asset by ID
	public CLgame2appearanceDef getID(int searchID, bool saveable)
	{
		foreach (CLgame2appearanceDef item in usedList.list)
		{
			if ((item.getID() == searchID) && (item.isSaveable() == saveable))
				return item;
		}
		return null;
	}

	public bool unpack(CLbitStream bitStream)
	{
		bool keepReading = true;
		while (keepReading)
		{
			CLgame2constants.e_fileChunkType chunkType = bitStream.readFileChunkType();
			switch (chunkType)
			{
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_APPEARANCE_DEF:
				{
                    CLglobals.showDeprecationWarning();
					CLgame2appearanceDef appearanceDef = getFree();	//getFree() removes an item from the free list
					if (appearanceDef == null || !appearanceDef.unpackV2(bitStream))
						return false;
				}
				break;
				
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_APPEARANCE_DEF_V3:
				{
					CLgame2appearanceDef appearanceDef = getFree();	//getFree() removes an item from the free list
					if (appearanceDef == null || !appearanceDef.unpackV3(bitStream))
						return false;
				}
				break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
					return true;

				default:
					Console.Write("Didn't expect file chunk type " + (int)chunkType + "\n");
					return false;
			}
		}

		return true;
	}
}
