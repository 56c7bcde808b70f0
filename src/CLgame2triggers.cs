/*
 * Holds tutorial trigger regions, each a circle or rectangle with a position, half size, enabled
 * flag and tutorial string, and loads them from level data read through a bit stream.
 * CLgame2triggers.unpack reads chunk types in a loop until a terminator chunk. For each trigger
 * chunk it takes a free instance from the pool, gives it the next sequential ID and hands the
 * stream to the reader for that chunk's format version. Instances move between the pool's used and
 * free lists through getFree and free.
 */
using System;
using Sce.PlayStation.Core;


public class CLgame2trigger : CLIfreeable
{
    public enum e_triggerType
    {
        TRIGGERTYPE_TUTORIAL,
    };
    public enum e_triggerShape
    {
        TRIGGERSHAPE_CIRCLE,
        TRIGGERSHAPE_RECTANGLE,
    };

    int id;
    e_triggerType triggerType;
    e_stringNum tutorialStringNum;
    e_triggerShape triggerShape;
    /// <summary>
    /// Two-element [x, y] arrays; getPos hands out this array itself, so a caller writing into it
    /// moves the trigger.
    /// </summary>
    float [] pos = new float[2];
    float [] halfSize = new float[2];
    bool enabled;

    public CLgame2trigger()
    {
        tutorialStringNum = e_stringNum.STRING_TUTORIAL_01; // just a default
        enabled = true; // just a default
    }

    public int getID()
    {
        return id;
    }
    public void setID(int _id)
    {
        id = _id;
    }
    public e_triggerType getTriggerType()
    {
        return triggerType;
    }
    public string getText()
    {
        return CLgame2strings.getString(tutorialStringNum);
    }
    public e_stringNum getStringNum()
    {
        return tutorialStringNum;
    }
    public e_triggerShape getTriggerShape()
    {
        return triggerShape;
    }
    public float[] getPos()
    {
        return pos;
    }
    public float getPosX()
    {
        return pos[0];
    }
    public float getPosY()
    {
        return pos[1];
    }
    public float getHalfWidth()
    {
        return halfSize[0];
    }
    public float getHalfHeight()
    {
        return halfSize[1];
    }
    public bool getEnabled()
    {
        return enabled;
    }
    public void setTriggerType(e_triggerType tt)
    {
        triggerType = tt;
    }
    public void setTutorialString(e_stringNum stringNum)
    {
        tutorialStringNum = stringNum;
    }
    public void setTriggerShape(e_triggerShape ts)
    {
        triggerShape = ts;
    }
    public void setPos(float x, float y)
    {
        pos[0] = x;
        pos[1] = y;
    }
    /// <summary>
    /// A circle keeps both half sizes equal, so setting one sets the other. The shape must be set
    /// first, because changing the shape later does not re-sync the two values.
    /// </summary>
    public void setHalfWidth(float hw)
    {
        halfSize[0] = hw;
        if (triggerShape == e_triggerShape.TRIGGERSHAPE_CIRCLE) halfSize[1] = hw;
    }
    public void setHalfHeight(float hh)
    {
        halfSize[1] = hh;
        if (triggerShape == e_triggerShape.TRIGGERSHAPE_CIRCLE) halfSize[0] = hh;
    }
    /// <summary>
    /// Writes both values as given, with no circle mirroring, so a circle can end up with unequal
    /// half sizes here.
    /// </summary>
    public void setHalfSize(float hw, float hh)
    {
        halfSize[0] = hw;
        halfSize[1] = hh;
    }
    public void setEnabled(bool val)
    {
        enabled = val;
    }

    public void free() // CLIfreeable
    {
    }

    /// <summary>
    /// Draws the copy from the shared pool, so this returns null once the pool has no free
    /// instance. The id is not copied: the clone keeps whatever id its pooled instance last had.
    /// </summary>
    public CLgame2trigger getClone()
    {
        CLgame2trigger clone = CLgame2instance.game2triggers.getFree();
        if (clone != null)
        {
            clone.setTriggerType(triggerType);
            clone.setTutorialString(tutorialStringNum);
            clone.setTriggerShape(triggerShape);
            clone.setPos(pos[0], pos[1]);
            clone.setHalfSize(halfSize[0], halfSize[1]);
            clone.setEnabled(enabled);
        }
        return clone;
    }
    
    /// <summary>
    /// The read order must match the writer bit for bit: a 4-bit type, two float8 coordinates and a
    /// bool. Shape and size are not stored in this format, so every V1 trigger becomes a circle
    /// with a half size of 50.
    /// </summary>
    public bool unpackV1(CLbitStream bitStream)
    {
        setTriggerType((e_triggerType)((int)(bitStream.readUnsignedBits(4))));
        setTutorialString(e_stringNum.STRING_TUTORIAL_01); // strings aren't embedded in level data anymore
        setTriggerShape(e_triggerShape.TRIGGERSHAPE_CIRCLE);
        pos[0] = bitStream.readFloat8();
        pos[1] = bitStream.readFloat8();
        halfSize[0] = 50.0f;
        halfSize[1] = 50.0f;
        enabled = bitStream.readBool();
        return true;
    }
    public bool unpackV2(CLbitStream bitStream)
    {
        setTriggerType((e_triggerType)((int)(bitStream.readUnsignedBits(4))));
        // The string is still read so that the stream stays aligned for the fields that follow it.
        string tutorialString = bitStream.readString(); // discard next string
        System.Console.WriteLine("DISCARDING EMBEDDED TUTORIAL STRING: {0}", tutorialString); // strings aren't embedded in level data anymore
        setTutorialString(e_stringNum.STRING_TUTORIAL_01); // strings aren't embedded in level data anymore
        setTriggerShape((e_triggerShape)((int)(bitStream.readUnsignedBits(4))));
        pos[0] = bitStream.readFloat8();
        pos[1] = bitStream.readFloat8();
        halfSize[0] = bitStream.readFloat8();
        halfSize[1] = bitStream.readFloat8();
        enabled = bitStream.readBool();
        return true;
    }
    public bool unpackV3(CLbitStream bitStream)
    {
        setTriggerType((e_triggerType)((int)(bitStream.readUnsignedBits(4))));
        // The 10 bits are an offset from the first tutorial string (0 to 1023); for example, an
        // offset of 3 selects the fourth string after STRING_TUTORIAL_01 counting it as the first.
        setTutorialString((e_stringNum)(((int)e_stringNum.STRING_TUTORIAL_01)+((int)(bitStream.readUnsignedBits(10)))));
        setTriggerShape((e_triggerShape)((int)(bitStream.readUnsignedBits(4))));
        pos[0] = bitStream.readFloat8();
        pos[1] = bitStream.readFloat8();
        halfSize[0] = bitStream.readFloat8();
        halfSize[1] = bitStream.readFloat8();
        enabled = bitStream.readBool();
        return true;
    }
}


public class CLgame2triggers : CLinstanceBufferTemplate <CLgame2trigger>
{
    /// <summary>
    /// Linear scan of the used list; returns the first match, or null when no trigger has that ID.
    /// </summary>
    public CLgame2trigger getID(int searchID)
    {
        foreach (CLgame2trigger trigger in usedList.list)
        {
            if (trigger.getID() == searchID) return trigger;
        }
        return null;
    }
    public void free(CLgame2trigger trigger)
    {
        // A null trigger is ignored. Otherwise the trigger moves from the used list to the end of
        // the free list.
        if (trigger==null) return;
        trigger.free();

        usedList.remove(trigger);
        freeList.addAtEnd(trigger);
    }

    public bool unpack(CLbitStream bitStream)
    {
        // IDs follow load order from 30000 across all chunk versions, so the third trigger chunk
        // read gets 30002.
        int triggerID = 30000;
        while (true)
        {
            CLgame2constants.e_fileChunkType fileChunkType = bitStream.readFileChunkType();

            switch (fileChunkType)
            {
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_TRIGGER_V1:
                {
                    CLgame2trigger trigger = getFree();
                    // When the pool runs out, loading stops with false, and triggers already
                    // unpacked stay on the used list.
                    if (trigger==null) return false;
                    trigger.setID(triggerID++);
                    if (!trigger.unpackV1(bitStream)) return false;
                    break;
                }
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_TRIGGER_V2:
                {
                    CLgame2trigger trigger = getFree();
                    if (trigger==null) return false;
                    trigger.setID(triggerID++);
                    if (!trigger.unpackV2(bitStream)) return false;
                    break;
                }
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_GAME2_TRIGGER_V3:
                {
                    CLgame2trigger trigger = getFree();
                    if (trigger==null) return false;
                    trigger.setID(triggerID++);
                    if (!trigger.unpackV3(bitStream)) return false;
                    break;
                }
                // A terminator ends the load successfully. Any other non-trigger chunk is logged
                // and fails the whole load.
                case CLgame2constants.e_fileChunkType.FILECHUNKTYPE_TERMINATOR:
                    return true;
                default:
                {
                    Console.Write("Didn't expect file chunk type "+ fileChunkType +"\n");
                    return false;
                }
            }
        }
    }
}
