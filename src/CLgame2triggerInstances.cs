/* --------------------------------------------------------------------------
 *
 *      File            CLgame2triggerInstances.cs
 *      Description     Game 2 trigger instances
 *
 * ------------------------------------------------------------------------ */

using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Graphics;

using CLspace;


/// <summary>
/// Runtime state for one placed trigger: which trigger it stands for and whether it has fired.
/// Instances are pooled, and free() hands them back.
/// </summary>
public class CLgame2triggerInstance: CLIfreeable
{
    private CLgame2trigger trigger;
    private bool _hasBeenActivated;
    
	// ---------------
	// Initialise, set up, prepare, refresh, etc

    public void initialise(CLgame2trigger _trigger)
    {
        trigger = _trigger;
        // Cleared here so a recycled instance always starts unfired.
        _hasBeenActivated = false;
    }
	public void free()
	{
	    trigger = null;
	}

	// ---------------
	// Accessors

    public CLgame2trigger getTrigger()
    {
        return trigger;
    }
    public bool hasBeenActivated()
    {
        return _hasBeenActivated;
    }
    
	// ---------------
	// Behaviour (the "thinking" part)

	// Every tick
	public void tick(float deltaTime)
	{
	}
	
	// Activate this trigger
	public void activate()
	{
	    _hasBeenActivated = true;
	}
	
	// Check if this instance should be deleted
	public bool shouldDelete()
	{
	    // An instance lives until its first activation. The owning buffer recycles it on the next
	    // tick.
	    if (_hasBeenActivated)
	        return true;
	    return false;
	}
	
	// Load and Save
	public void packCheckpoint(CLbitStream bitStream)
	{
	    Console.Write("packCheckpoint unimplemented\n");
	    // Written as the trigger's ID in 32 unsigned bits, then one bit for the flag.
	    // unpackCheckpoint must read the same fields in the same order.
	    bitStream.addUnsignedBits((UInt32) trigger.getID(), 32);
	    bitStream.addBool(_hasBeenActivated);
	}
	public void unpackCheckpoint(CLbitStream bitStream)
	{
	    Console.Write("unpackCheckpoint unimplemented\n");
	    // Mirrors packCheckpoint exactly: the ID first, then the activated flag.
	    trigger = CLgame2instance.game2triggers.getID((int) (bitStream.readUnsignedBits(32)));
	    _hasBeenActivated = bitStream.readBool();
	}
}


/// <summary>
/// Pool of live trigger instances, rebuilt from the level's trigger list on reset.
/// </summary>
public class CLgame2triggerInstances: CLinstanceBufferTemplate<CLgame2triggerInstance>
{
	// -------------------------------
	// Stuff to do with initialisation

	// Reset
    public void reset()
    {
	    // Recycle all data in this buffer
	    freeAll();
	    
	    // Now check through the trigger buffer
	    CLgame2trigger spawner;
	    CLgame2trigger.e_triggerType spawnerType;
	    CLgame2triggerInstance spawnerInstance;
	    // Only enabled tutorial triggers get an instance; other types and disabled triggers are
	    // skipped. If the pool runs dry, that trigger gets no instance and a message is logged.
	    foreach (CLgame2trigger spawner1 in CLgame2instance.game2triggers.usedList.list)
	    {
	        spawner = spawner1;
	        if (spawner.getEnabled())
	        {
	            spawnerType = spawner.getTriggerType();
	            switch (spawnerType)
	            {
	            case CLgame2trigger.e_triggerType.TRIGGERTYPE_TUTORIAL:
	                spawnerInstance = CLgame2instance.game2triggerInstances.getFree(); if (spawnerInstance != null) spawnerInstance.initialise(spawner); else Console.Write("No free trigger instances\n");
	                break;
	            }
	        }
	    }
	    
    }

	// -------------------------------
	// Stuff to do with behaviour (the "thinking" part - include collisions)

	// Every tick
	public void tick(float deltaTime)
    {
        // Instances to recycle are gathered first and removed after the loop, so usedList is not
        // changed while it is being walked.
        List<CLgame2triggerInstance> recyclers = new List<CLgame2triggerInstance>();
        
        // First tick all active triggers
        CLgame2triggerInstance spawner;
        foreach (CLgame2triggerInstance spawner1 in usedList.list)
        {
            spawner = spawner1;
            spawner.tick(deltaTime);
            if (spawner.shouldDelete())
                recyclers.Add(spawner);
        }
        
	    // Recycle non-active triggers
        foreach (CLgame2triggerInstance spawner1 in recyclers)
        {
            spawner = spawner1;
            // Unlink from the used list, drop the trigger reference, then return the instance to
            // the free list for reuse.
            usedList.remove(spawner);
            spawner.free();
            freeList.addAtEnd(spawner);
        }
        recyclers.Clear();
        
	}

	// ---------------
	// Collisions with other dynamic objects

	// Point collisions
	public CLgame2triggerInstance checkCollisionsWithPoint(float x, float y)
	{
        float dx, dy;
        CLgame2trigger theSpawner;
	    // Activated instances are ignored. The first match in list order is returned, or null when
	    // no instance contains the point.
	    foreach (CLgame2triggerInstance spawner in usedList.list)
        {
            if (!spawner.hasBeenActivated())
            {
                theSpawner = spawner.getTrigger();
                dx = x - theSpawner.getPosX();
                dy = y - theSpawner.getPosY();
                switch (theSpawner.getTriggerShape())
                {
                // A circular trigger
                case CLgame2trigger.e_triggerShape.TRIGGERSHAPE_CIRCLE:
                    // halfWidth acts as the radius, and squared distances avoid a square root.
                    // E.g. offset (3,4) against radius 6 hits, since 25 < 36. A point exactly on
                    // the rim misses.
                    if (dx * dx + dy * dy < theSpawner.getHalfWidth() * theSpawner.getHalfWidth())
	                    return spawner;
	                break;
                // A general rectangular trigger
                case CLgame2trigger.e_triggerShape.TRIGGERSHAPE_RECTANGLE:
                    // Axis-aligned box centred on the trigger. The comparisons are strict, so the
                    // boundary itself is outside.
                    if ((FMath.Abs(dx) < (theSpawner.getHalfWidth())) && (FMath.Abs(dy) < (theSpawner.getHalfHeight())))
	                    return spawner;
	                break;
	            }
            }
	    }
	    return null;
	}

	// ---------------
	// Load and Save

	// Pack the checkpoint info
	public void packCheckpoint(CLbitStream bitStream)
	{
	    // Each instance is preceded by a true bit and the list ends with a false bit, so the
	    // reader needs no count.
	    foreach (CLgame2triggerInstance spawner in usedList.list)
	    {
	        bitStream.addBool(true);
            spawner.packCheckpoint(bitStream);
	    }
        bitStream.addBool(false);
	}
	
	// Unpack the checkpoint info
	public void unpackCheckpoint(CLbitStream bitStream)
	{
	    // Reads instances until the terminating false bit written by packCheckpoint.
	    while (bitStream.readBool())
	    {
	        CLgame2triggerInstance spawner = getFree();
	        spawner.unpackCheckpoint(bitStream);
	    }
	}
}
