/*
 * Represents one placed moving item: a reference-counted link to a CLgame2movingItemDef plus its
 * base position, angle, movement range, cycle length, starting phase and enabled flag.
 * getOffsetForTime turns a time into an offset from the base position, choosing the motion curve
 * from the definition's movement type, so a definition must be set before it is called. Angles and
 * phases are held in radians, and the degree accessors convert. pack writes them in degrees, and
 * unpack converts them back. Instances come from and return to the
 * CLgame2instance.game2movingItems pool.
 */
using Sce.PlayStation.Core.Graphics;
using CLgame2movingItemDef_e_movingItemMovementType = CLgame2movingItemDef.e_movingItemMovementType;
using Sce.PlayStation.Core;

// A specific instance of a moving item, e.g. a saw with a specific position, angle, movingItemDef, etc.

public class CLgame2movingItem : CLIfreeable
{
	private int id;
	
	private CLgame2movingItemDef movingItemDef;
	private float posX, posY;
	private float angleRad;

	/// <summary>
	/// Amplitude of the offset: linear movement swings up to this far either side of the base
	/// position, and circular movement uses it as the circle's radius.
	/// </summary>
	private int movementRange;
	private float secondsPerCycle;
	/// <summary>
	/// Phase at time zero; getOffsetForTime converts it to seconds as a fraction of
	/// secondsPerCycle, so π shifts the motion by half a cycle.
	/// </summary>
	private float initialPhaseRad;

	private bool enabled;
	
	public CLgame2movingItem()
	{
		movingItemDef = null;
		enabled = true;
	}

	public int getID()
	{
		return id;
	}

	public void setID(int _id)
	{
		id = _id;
	}

	public CLgame2movingItemDef getMovingItemDef()
	{
		return movingItemDef;
	}
	
	public float getPosX()
	{
		return posX;
	}
	
	public float getPosY()
	{
		return posY;
	}
	
	public float getAngleDeg()
	{
		return angleRad * 180.0f / Sce.PlayStation.Core.FMath.PI;
	}
	
	public float getAngleRad()
	{
		return angleRad;
	}
	
	public int getMovementRange()
	{
		return movementRange;
	}
	
	public float getSecondsPerCycle()
	{
		return secondsPerCycle;
	}
	
	public float getInitialPhaseDeg()
	{
		return initialPhaseRad * 180.0f / Sce.PlayStation.Core.FMath.PI;
	}
	
	public float getInitialPhaseRad()
	{
		return initialPhaseRad;
	}

	public bool getEnabled()
	{
		return enabled;
	}
	
	public void setPos(float x, float y)
	{
		posX = x;
		posY = y;
	}
	
	public void setAngleRad(float _angleRad)
	{
		angleRad = _angleRad;
	}
	
	public void setAngleDeg(float angleDeg)
	{
		angleRad = angleDeg * Sce.PlayStation.Core.FMath.PI / 180.0f;
	}
	
	public void setMovementRange(int r)
	{
		movementRange = r;
	}
	
	public void setSecondsPerCycle(float s)
	{
		secondsPerCycle = s;
	}
	
	public void setInitialPhaseRad(float ipr)
	{
		initialPhaseRad = ipr;
	}
	
	public void setInitialPhaseDeg(float ipd)
	{
		initialPhaseRad = ipd * Sce.PlayStation.Core.FMath.PI / 180.0f;
	}
	
	public void setEnabled(bool val)
	{
		enabled = val;
	}
	
	// CLIfreeable methods ------------------------------------------------

	public void free()
	{
		if (movingItemDef != null)
		{
			movingItemDef.decrementRefCount();
			movingItemDef = null;
		}
	}
	
	// Other methods ---------------------------------------------------

	public void setMovingItemDef(CLgame2movingItemDef mid)
	{
		// mid must be non-null, as incrementRefCount is called on it; passing the current
		// definition leaves its count unchanged because the decrement comes first.
		if (movingItemDef != null)
			movingItemDef.decrementRefCount();
		movingItemDef = mid;
		movingItemDef.incrementRefCount();
	}
	
	public CLgame2movingItem getClone()
	{
		// Returns null when the pool is empty; the ID is not copied, and the definition is shared
		// with its count raised.
		CLgame2movingItem newMovingItem = CLgame2instance.game2movingItems.getFree();
		if (newMovingItem != null)
		{
			newMovingItem.setMovingItemDef(movingItemDef);
			newMovingItem.setPos(posX, posY);
			newMovingItem.setAngleRad(angleRad);
			newMovingItem.setEnabled(enabled);
			newMovingItem.setMovementRange(movementRange);
			newMovingItem.setSecondsPerCycle(secondsPerCycle);
			newMovingItem.setInitialPhaseRad(initialPhaseRad);
		}
		return newMovingItem;
	}

	public void getOffsetForTime(float time, out float offsetX, out float offsetY)
	{
		// newTime moves time forward by the phase, converted to seconds, plus one whole cycle; the
		// modulo below removes whole cycles. Example: secondsPerCycle 4, initialPhaseRad π, time 1
		// gives newTime 1 + 4 + 2 = 7.
		float newTime = time + secondsPerCycle + initialPhaseRad * secondsPerCycle / (Sce.PlayStation.Core.FMath.PI * 2.0f);
		// A floor-based modulo keeps modTime within one cycle starting at 0. Continuing the
		// example, mod is 1, modTime 3 and radTime 1.5π, so the sine curve gives frac −1.
		float mod = FMath.Floor(newTime / secondsPerCycle);
		float modTime = newTime - mod * secondsPerCycle;
		float radTime = modTime * (Sce.PlayStation.Core.FMath.PI * 2.0f) / secondsPerCycle;

		switch(movingItemDef.getMovingItemMovementType())
		{
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_2_PAUSE:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_ONEWAY:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_LINEAR:
			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE:
			default:
			{
				// The movement axis: angle 0 points along negative Y. Each curve below gives frac
				// between −1 and 1, and frac scales this axis.
				float adjX = FMath.Sin(angleRad) * movementRange;
				float adjY = -FMath.Cos(angleRad) * movementRange;
				
				float frac;
				
				switch(movingItemDef.getMovingItemMovementType())
				{
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SINE:
						frac = FMath.Sin(radTime);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH:
						// Triangle wave: the first half cycle is mapped from −1 to 1, and the
						// second half back from 1 to −1.
						if (radTime <= (Sce.PlayStation.Core.FMath.PI))
							frac = CLmathUtil.mapRange_clamp(radTime, 0.0f, Sce.PlayStation.Core.FMath.PI, -1.0f, 1.0f);
						else
							frac = CLmathUtil.mapRange_clamp(radTime, Sce.PlayStation.Core.FMath.PI, Sce.PlayStation.Core.FMath.PI * 2.0f, 1.0f, -1.0f);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE:
						// Holds at −1 for the first half cycle, then rises to 1 by 1.5π and falls
						// back to −1 by 2π.
						if (radTime <= Sce.PlayStation.Core.FMath.PI)
							frac = -1.0f;
						else if (radTime <= (Sce.PlayStation.Core.FMath.PI * 1.5f))
							frac = CLmathUtil.mapRange_clamp(radTime, Sce.PlayStation.Core.FMath.PI, Sce.PlayStation.Core.FMath.PI * 1.5f, -1.0f, 1.0f);
						else
							frac = CLmathUtil.mapRange_clamp(radTime, Sce.PlayStation.Core.FMath.PI * 1.5f, Sce.PlayStation.Core.FMath.PI * 2.0f, 1.0f, -1.0f);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_2_PAUSE:
						// Four quarter cycles: hold at −1, rise to 1, hold at 1, fall to −1.
						if (radTime <= (Sce.PlayStation.Core.FMath.PI * 0.5f))
							frac = -1.0f;
						else if (radTime <= (Sce.PlayStation.Core.FMath.PI))
							frac = CLmathUtil.mapRange_clamp(radTime, Sce.PlayStation.Core.FMath.PI * 0.5f, Sce.PlayStation.Core.FMath.PI, -1.0f, 1.0f);
						else if (radTime <= (Sce.PlayStation.Core.FMath.PI * 1.5f))
							frac = 1.0f;
						else
							frac = CLmathUtil.mapRange_clamp(radTime, Sce.PlayStation.Core.FMath.PI * 1.5f, Sce.PlayStation.Core.FMath.PI * 2.0f, 1.0f, -1.0f);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_ONEWAY:
						// Ramps from −1 to 1 over the cycle, then jumps back to −1 as radTime
						// wraps to 0.
						frac = CLmathUtil.mapRange_clamp(radTime, 0.0f, Sce.PlayStation.Core.FMath.PI * 2.0f, -1.0f, 1.0f);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_LINEAR:
						// Doors use the raw time, not the wrapped phase, so they travel once from
						// −1 at time 0 to 1 at secondsPerCycle, and the initial phase has no
						// effect.
						frac = CLmathUtil.mapRange_clamp(time, 0.0f, secondsPerCycle, -1.0f, 1.0f);
						break;
					case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE:
						// Passing −π/2 to π/2 through sine gives the same −1 to 1 travel as the
						// linear door, but eased at both ends.
						frac = FMath.Sin(CLmathUtil.mapRange_clamp(time, 0.0f, secondsPerCycle, -Sce.PlayStation.Core.FMath.PI * 0.5f, Sce.PlayStation.Core.FMath.PI * 0.5f));
						break;
					default:
						frac = 0.0f;
						break;
				}
				offsetX = frac * adjX;
				offsetY = frac * adjY;
			}
			break;

			case CLgame2movingItemDef_e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_CIRCULAR:
				// Circle of radius movementRange centred at (0, movementRange), so the offset is
				// (0, 0) at phase 0 and (0, 2·movementRange) at phase π; the item's angle is not
				// used.
				offsetX = FMath.Sin(radTime) * movementRange;
				offsetY = -FMath.Cos(radTime) * movementRange + movementRange;
				break;
		}
	}

	public void pack(CLbitStream bitStream)
	{
		// Field order must match unpack. Angle and phase are written in degrees, and movementRange
		// takes 10 bits, so only values from 0 to 1023 fit.
		bitStream.addBool(movingItemDef.isSaveable());
		bitStream.addUnsignedBits((uint)movingItemDef.getID(), 16);
		bitStream.addFloat8(posX);
		bitStream.addFloat8(posY);
		bitStream.addFloat8(getAngleDeg());
		bitStream.addUnsignedBits((uint)movementRange, 10);
		bitStream.addFloat8(secondsPerCycle);
		bitStream.addFloat8(getInitialPhaseDeg());
		bitStream.addBool(enabled);
	}

	public bool unpack(CLbitStream bitStream)
	{
		bool saveable = bitStream.readBool();
		
		// The saveable flag read first chooses which set of definitions the 16-bit ID is looked up
		// in.
		int movingItemDefID = (int)bitStream.readUnsignedBits(16);
		setMovingItemDef(CLgame2instance.game2movingItemDefs.getID(movingItemDefID, saveable));
		
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		setAngleDeg(bitStream.readFloat8());
		movementRange = (int)bitStream.readUnsignedBits(10);
		secondsPerCycle = bitStream.readFloat8();
		setInitialPhaseDeg(bitStream.readFloat8());
		enabled = bitStream.readBool();
		return true;
	}
}
