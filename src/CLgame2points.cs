/// <summary>
/// Pool of map points that adds hit-testing by position, lookup by stored index, and serialisation.
/// Allocation and release mark the global map as changed. pack renumbers points in list order so
/// that pointNum matches each point's place in the stream, and unpack rebuilds the points with the
/// same numbering.
/// </summary>
public class CLgame2points : CLinstanceBufferTemplate<CLgame2point>
{
	public void initialise(int num)
	{
		base.initialise(num);			
		CLglobals.game2mapDirty = true;		
	}

	public void freeAll()
	{
		base.freeAll();
		CLglobals.game2mapDirty = true;
	}
	
	public CLgame2point getPointAt(float x, float y)
	{
		// Iterate through all the points in the list
		foreach (CLgame2point p in usedList.list)
        {
			// Square hit box 30 units wide around each point; the first match in list order wins.
			// Example: a point at (100, 50) is hit by (112, 38).
			if (x >= p.getX() + -15 &&
				y >= p.getY() + -15 &&
				x <= p.getX() + +15 &&
				y <= p.getY() + +15)
			{
				return p;
			}
		}

		return null;
	}	

	public CLgame2point getPointAt_excluding(float x, float y, CLgame2point excludePoint)
	{
        // Iterate through all the points in the list
        foreach (CLgame2point p in usedList.list)
        {
			if (x >= p.getX() + -15 &&
				y >= p.getY() + -15 &&
				x <= p.getX() + +15 &&
				y <= p.getY() + +15)
			{
				// A hit on the excluded point does not stop the search, so later matches still
				// count.
				if (p != excludePoint)
				{
					return p;
				}
			}
        }

		return null;
	}
	
	public CLgame2point getPointFromPointNum(int pointNum)
	{
		// Iterate through all the points in the list
        foreach (CLgame2point p in usedList.list)
        {
			if (p.getPointNum() == pointNum)
			{
				return p;
			}
		}

		return null;
	}
	
	public CLgame2point addPoint()
	{
		// Returns null once the pool has no free entries.
		CLgame2point p = getFree();
		if (p != null)
		{
			p.reset();
		}
		return p;
	}

	public CLgame2point addPoint(float x, float y)
	{
		CLgame2point p = getFree();
		if (p != null)
		{
			p.reset();
			p.setX(x);
			p.setY(y);
		}
		return p;
	}

	public void removePoint(CLgame2point p)
	{
		// The reference count is not checked here; CLgame2poly.free calls this only after a count
		// reaches zero.
		usedList.remove(p);
		p.free();		
        freeList.addAtEnd(p);
	}

    public void pack(CLbitStream bitStream)
    {
        int  numPointsUsed = 0;

        // 12 bits allow up to 4095 points, and each point then takes 64 bits for its two
        // coordinates.
        bitStream.addUnsignedBits((uint)usedList.getLength(), 12);

        // Iterate through all the points in the list
        foreach (CLgame2point p in usedList.list)
        {
            p.setPointNum(numPointsUsed++);

            bitStream.addFloat8(p.getX());
            bitStream.addFloat8(p.getY());
        }
    }

    public bool unpack(CLbitStream bitStream)
    {
        int numPoints = (int)bitStream.readUnsignedBits(12);

        for (int i = 0; i < numPoints; i++)
        {
            CLgame2point p = addPoint();
            if (p != null)
            {
                p.setPointNum(i);

                p.setX(bitStream.readFloat8());
                p.setY(bitStream.readFloat8());
            }
            else
            {
                // Points added before the pool ran out stay in the used list.
                return false;
            }
        }

        return true;
    }
}
