/*
 * Provides a fixed pool of reusable objects split between a used list and a free list, each
 * wrapping LinkedList with its own length counter. getFree moves the first free object to the end
 * of the used list, and freeAll calls free on each used object before returning it to the free
 * list. No objects are created after initialise.
 */
using System.Collections.Generic;

public class CLinstanceBufferTemplate<T> where T : CLIfreeable, new()
{
    public CLinstanceListTemplate<T> usedList = new CLinstanceListTemplate<T>();
	protected CLinstanceListTemplate<T> freeList = new CLinstanceListTemplate<T>();

	public CLinstanceBufferTemplate() {}

	public void initialise(int num)
	{
		// Remove all the used nodes
		while (getNumUsed() > 0)
        {
            // Objects dropped here do not have free called; they are discarded along with their
            // state.
            usedList.remove(usedList.getFirst());
		}

		// Remove all the free nodes
		while (getNumFree() > 0)
        {
            freeList.remove(freeList.getFirst());
		}

		for (int i = 0; i < num; i++)
		{
			freeList.addAtEnd(new T());
		}	
	}

	public int getNumFree()		{ return freeList.getLength();	}
	public int getNumUsed()		{ return usedList.getLength();	}
	public T getFirstUsed()	{ return usedList.getFirst();	}
	public T getLastUsed()		{ return usedList.getLast();	}

	public T getFree()
	{
		if (getNumFree() > 0)
		{
            T node = freeList.getFirst();
			freeList.remove(node);
			usedList.addAtEnd(node);
			return node;
		}

		// For class types this is null when the pool is exhausted.
		return default(T);
	}

	public void freeAll()
	{
		while (getNumUsed() > 0)
		{
            T node = usedList.getFirst();
			usedList.remove(node);
			node.free();
			freeList.addAtEnd(node);
		}
	}
};

// Linked list version
public class CLinstanceListTemplate<T> where T : CLIfreeable, new()
{
	public LinkedList<T> list;

	private int length;

    public	CLinstanceListTemplate ()
	{
        list = new LinkedList<T>();
        length = 0;
	}

	public int getLength ()					{ return length; }
    /// <summary>
    /// Throws on an empty list, since First is then null.
    /// </summary>
    public T getFirst() { return list.First.Value; }
    public T getLast() { return list.Last.Value; }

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
        // If there's not a node before, it means we want to add it right at the start
		if (nodeBefore == null)
		{
			addAtStart(node);
			return;
		}

        list.AddAfter(list.Find(nodeBefore), node);
		length++;
	}

	public void remove(T node)
	{
        // Find returns the first equal node using a linear scan; an absent node is ignored and the
        // length stays unchanged.
        LinkedListNode<T> llnode = list.Find(node);

        if (llnode != null)
        {
            list.Remove(llnode);
            length--;
        }
	}
};
