using System.Collections.Generic;//needed for LinkedList

//########################################################
//########################################################
//########################################################

//Manage an doubly-linked list of a qenerica class
public class CLassetListTemplate<T> where T : CLassetListNodeTemplate, CLIfreeable, new() {//constrain linked list to objects
	public LinkedList<T> list;
	/// <summary>
	/// This cached count must change with every add and remove, because getLength trusts it instead
	/// of the list.
	/// </summary>
	private int length;

	public CLassetListTemplate() {
		list = new LinkedList<T>();
		length = 0;
	}

	public int getLength()
	{
		return length;
	}

	public T getFirst()
	{
		return list.First.Value;
	}

	public T getLast()
	{
		return list.Last.Value;
	}

	//return the asset with given ID
	public T getID(int searchID)//Note: This is different to game1's list, which returns the node, not asset
	{
		foreach (T item in list) {
			if (item.getID() == searchID) {
				return item;
			}
		}
		// Returns null when no item has the ID. If IDs are duplicated, the item nearest the start
		// wins.
		return default(T);
	}

	public void addAtStart(T node)
	{
		list.AddFirst(node);
		length++;
	}

	public void addAtEnd(T node)
	{
		list.AddLast(node);
		length++;
	}

	public void addAfter(T nodeBefore, T node)
	{
		if (nodeBefore == null) {	//i.e. this was the first item
			addAtStart(node);		//add at start
			return;
		}
		// Find locates the first list node whose value equals nodeBefore.
		list.AddAfter(list.Find(nodeBefore), node);
		length++;
	}

	public void remove(T node)
	{
		LinkedListNode<T> item = list.Find(node);
		// Removing an item that isn't in the list does nothing and leaves length unchanged.
		if (item != null) {
			list.Remove(item);
			length--;
		}
	}
}
