/*
 * Lends a pool of ten preallocated poly buffers, one per texture ID. A buffer is bound when
 * getPolyBuffer is first asked for that ID and released by freePolyBuffer. tick resets every bound
 * buffer and render draws each one, and init must run before any of these.
 */
using System.Collections.Generic;
using Debug = System.Diagnostics.Debug;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLpolyBuffers_pos3fst2f
{
	private const int maxPolyBuffers = 10;
	/// <summary>
	/// Maps each texture ID to the buffer lent to it. The same objects live in polyBufferArray,
	/// with polyBufferUsed marking taken slots.
	/// </summary>
	private Dictionary<ushort, CLpolyBuffer_pos3fst2f> polyBuffers = null;
	private CLpolyBuffer_pos3fst2f[] polyBufferArray = null;
	private bool[] polyBufferUsed = null;

	public void init()
	{
		polyBuffers = new Dictionary<ushort, CLpolyBuffer_pos3fst2f>(maxPolyBuffers);
		polyBufferArray = new CLpolyBuffer_pos3fst2f[maxPolyBuffers];
		polyBufferUsed = new bool[maxPolyBuffers];

		for(int i = 0; i < maxPolyBuffers; i ++)
		{
			polyBufferArray[i] = new CLpolyBuffer_pos3fst2f(400, 600, 0);
			polyBufferUsed[i] = false;
		}
	}

	/// <summary>
	/// Returns the buffer already bound to texID, or otherwise binds the first free slot. Returns
	/// null once all ten slots are taken.
	/// </summary>
	public CLpolyBuffer_pos3fst2f getPolyBuffer(ushort texID)
	{
		if(polyBuffers.ContainsKey(texID))
			return polyBuffers[texID];

		for(int i = 0; i < maxPolyBuffers; i ++)
		{
			if(polyBufferUsed[i] == false)
			{
				CLpolyBuffer_pos3fst2f newPolyBuffer = polyBufferArray[i];
				newPolyBuffer.setTexID(texID);
				polyBuffers[texID] = newPolyBuffer;
				polyBufferUsed[i] = true;
				return newPolyBuffer;
			}
			
		}

		//You've got to make more polyBuffers!
		return null;
		
	}

	/// <summary>
	/// Unknown IDs are ignored. The dictionary stores no slot index, so the slot is found by
	/// matching the buffer's texture ID, then reset and released.
	/// </summary>
	public void freePolyBuffer(ushort texID)
	{
		if(polyBuffers.ContainsKey(texID))
		{
			for(int i = 0; i < maxPolyBuffers; i ++)
			{
				if(polyBufferUsed[i] == true)
				{
					CLpolyBuffer_pos3fst2f freeingPolyBuffer = polyBufferArray[i];
					if(freeingPolyBuffer.getTexID() == texID)
					{
						freeingPolyBuffer.reset();
						polyBuffers.Remove(texID);	
						polyBufferUsed[i] = false;
						break;
					}
				}			
			}
			
		}
	}

	/// <summary>
	/// Clears the contents of every bound buffer but keeps each one bound to its texture.
	/// </summary>
	public void tick()
	{
		foreach(KeyValuePair<ushort,CLpolyBuffer_pos3fst2f> pair in polyBuffers)
		{
			pair.Value.reset();
		}
	}

	/// <summary>
	/// Dictionary enumeration order is not guaranteed, so the draw order between textures is
	/// unspecified.
	/// </summary>
	public void render(Matrix4 matrix)
	{
		//iterate
		foreach(KeyValuePair<ushort,CLpolyBuffer_pos3fst2f> pair in polyBuffers)
		{
			ushort texID = pair.Key;

			CLpolyBuffer_pos3fst2f polyBuffer = pair.Value;
			polyBuffer.prepareForRender();
			polyBuffer.render(matrix);		
		}
	}

}
