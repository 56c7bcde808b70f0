using System.Collections.Generic;//needed for iterators in freeAll()

//########################################################
//########################################################
//########################################################

//a container class for CLassets
public class CLassetBufferTemplate<T> where T : CLassetListNodeTemplate,CLIfreeable, new() {
	protected CLassetListTemplate<T> usedList = new CLassetListTemplate<T>();	//currently used assets
	protected CLassetListTemplate<T> freeList = new CLassetListTemplate<T>();	//currently free assets

	public CLassetBufferTemplate() {
	}

	//Initialise a buffer, by emptying both lists and filling the free list with new nodes
	public void initialise(int num)
	{
		// Emptying drops the nodes outright rather than recycling them, so their free() is not
		// called.
		while (getNumUsed() > 0) {	//empty the used list
			usedList.remove(usedList.getFirst());
		}


		while (getNumFree() > 0) {	//empty the free list
			freeList.remove(freeList.getFirst());
		}

		for (int i = 0; i < num; i++)
			freeList.addAtEnd(new T());	//add spines to the free list
	}

	public int getNumFree()
	{
		return freeList.getLength();
	}

	public int getNumUsed()
	{
		return usedList.getLength();
	}

	public T getFirstUsed()
	{
		return usedList.getFirst();
	}

	public T getLastUsed()
	{
		return usedList.getLast();
	}

	//Turns the first of the Free nodes into a Used One
	public T getFree()
	{
		if (getNumFree() > 0) {
			T item = freeList.getFirst();	//get the first free asset spine
			// A recycled node must start with no references left over from its previous use.
			item.resetRefCount();
			freeList.remove(item);	//remove it from the free list

			usedList.addAtEnd(item);		//add it to the used list

			return item;
		}
		else
			return null;
	}

	//returns an item of the required ID
	public T getID(int searchID)
	{
		return usedList.getID(searchID);
	}

	//free an item, and put it on the end of the free list
	public void free(T node)
	{
		if (node == null)
			return;

		// Node data is released before the move. The ID is left as it is, but getID only searches
		// the used list.
		node.free();
		node.freeName();
		usedList.remove(node);
		freeList.addAtEnd(node);
	}

	//free all used items, and move them into the free list
	public void freeAll()
	{
		while(getNumUsed()>0){
			T asset = usedList.getFirst();
			usedList.remove(asset);

			asset.free();
			asset.freeName();

			freeList.addAtEnd(asset);		//move the spine into the free list
		}
	}
}
