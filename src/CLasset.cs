/*
 * Base class for pooled asset nodes: it holds a numeric ID (-1 until set), a name and a reference
 * count that other objects raise and lower, and unpackStandardFields reads the header shared by
 * every packed asset, the ID and then the name, from a bit stream.
 */
using System;

//a single item that hangs off the assetList
public class CLassetListNodeTemplate
{
	private int myID; //a game ID

	private string name;

	private int refCount;

	//default constructor of CLassetListNodeTemplate
	public CLassetListNodeTemplate()
	{
		myID = -1;
		name = null;	
		refCount = 0;
	}

	public int getID()
	{
		return myID;
	}

	public void setID(int newID)
	{
		myID = newID;
	}

	public int getRefCount()
	{
		return refCount;
	}

	public void resetRefCount()
	{
		refCount = 0;
	}

	public void incrementRefCount()
	{
		refCount++;
	}

	public void decrementRefCount()
	{
		if (refCount == 0)
			Console.Write("Decrementing zero refcount for " + name + "\n");
		refCount--;
	}

	public string getName()
	{
		return name;
	}

	public void freeName()
	{
		if (name != null)
			name = null;
	}

	public void setName(string newName)
	{
		freeName();
		name = newName;
	}

	public void unpackStandardFields(CLbitStream bitStream)
	{
		// The ID takes 16 unsigned bits, so it lies in 0..65535, and it must be read before the
		// name to match the stream layout.
		setID(((int)bitStream.readUnsignedBits(16)));
		setName(bitStream.readString());
	}
}
