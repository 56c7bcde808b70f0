/*
 * Pool of item definitions with lookup by ID and saveable flag, a search for the player start
 * definition, and a chunk-driven loader. unpack reads chunk types in a loop until a terminator,
 * taking a free node for each item-def chunk and filling it with the matching V1, V2 or V3 reader.
 * ok ends the loop and ret carries the result, so an empty pool, a failed read or an unknown chunk
 * stops it with false.
 */
using System;

public class CLgame2itemDefs : CLassetBufferTemplate<CLgame2itemDef>
{
	/// <summary>
	/// Same rule as for appearance defs: one more than the highest saveable ID, or 0 when there is
	/// none.
	/// </summary>
	public int getNextID()
	{
		int maxID = -1;

		foreach (CLgame2itemDef item in usedList.list)
		{
			if (item.isSaveable())
				if (item.getID() > maxID)
					maxID = item.getID();
		}

		return maxID + 1;
	}

	//gets an asset by ID
	public CLgame2itemDef getID(int searchID, bool saveable)
	{
		foreach (CLgame2itemDef item in usedList.list)
		{
			if ((item.getID() == searchID) && (item.isSaveable() == saveable))
				return item;
		}
		return null;
	}

	//gets the first Player Start Pos from the list
	public CLgame2itemDef getPlayerStart()
	{
		// Returns the first match in used-list order, which is the order nodes were taken by
		// getFree, or null when none exists.
		foreach (CLgame2itemDef item in usedList.list)
		{
			if (item.getItemType() == CLgame2itemDef.e_itemType.GAME2ITEMTYPE_PLAYER_START_POS)
				return item;
		}

		return null;
	}

	public bool unpack(CLbitStream bitStream)
	{
		bool ok = false;
		bool ret = true;
		do {
			CLgame2constants.e_fileChunkType chunkType = bitStream.readFileChunkType();

			switch(chunkType){
				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_DEF_V1:
				{
                    CLglobals.showDeprecationWarning();
					CLgame2itemDef itemDef = getFree();	//getFree() removes an item from the free list
					if (itemDef == null || !itemDef.unpackV1(bitStream)) {
						ok = true;
						ret = false;
					}
				}
				break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_DEF_V2:
				{
					CLgame2itemDef itemDef = getFree();	//getFree() removes an item from the free list
					if (itemDef == null || !itemDef.unpackV2(bitStream)) {
						ok = true;
						ret = false;
					}
				}
				break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_ITEM_DEF_V3:
				{
					CLgame2itemDef itemDef = getFree();	//getFree() removes an item from the free list
					if (itemDef == null || !itemDef.unpackV3(bitStream)) {
						ok = true;
						ret = false;
					}
				}
				break;

				case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
					ok = true;
				break;

				default:
					Console.Write("Didn't expect file chunk type " + (int)chunkType + "\n");
					ok = true;
					ret = false;
				break;
			}
		}while(!ok);

		return ret;
	}

}
