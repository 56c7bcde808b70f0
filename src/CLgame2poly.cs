/// <summary>
/// Holds one polygon as up to 16 shared point references, with a cached centre, a concave flag and
/// per-side edge flags. Adding, removing or replacing points keeps each point's reference count and
/// the centre up to date. free releases all references and deletes points from the global map once
/// no polygon holds them. makeClockwise sets the concave flag that findEdges reads, so it must run
/// first.
/// </summary>
public class CLgame2poly : CLIfreeable
{
	public static int MAX_POLY_POINTS = 16;

	private CLgame2point[] points = new CLgame2point[MAX_POLY_POINTS];
    private bool[] isEdge = new bool[MAX_POLY_POINTS];
	
	private int numPoints;
	
	private float centerX;
	private float centerY;
	private bool concave;

	public void reset()
	{
		numPoints = 0;

		concave = false;
		CLglobals.game2mapDirty = true;
	}

	public void free()
	{
		while (numPoints > 0)
		{
			CLgame2point p = points[--numPoints];
			p.decrementRefCount();
			if (p.getRefCount() == 0)
			{																												
				CLgame2instance.game2map.points.removePoint(p);
			}
		}	
		CLglobals.game2mapDirty = true;
	}	
	
	public CLgame2point getPoint(int pointNum)	
	{
		if (pointNum < 0 || pointNum >= numPoints)
			return(null);
		return(points[pointNum]);				
	}

	public bool getIsEdge(int pointNum)
	{
		bool edge = isEdge[pointNum];
		return(edge);
	}
	
	public void setPoint(int pointNum, CLgame2point p)
	{
		if (pointNum < 0 || pointNum >= numPoints)
			return;
		points[pointNum] = p;
		CLglobals.game2mapDirty = true;
	}
	
	public int getNumPoints()
	{
		return(numPoints);
	}	

	public void setNumPoints(int _numPoints)
	{
		// Only changes the count. Slots are then filled through setPoint, which rejects indexes at
		// or past this count, and no reference counts change.
		numPoints = _numPoints;
		CLglobals.game2mapDirty = true;
	}

    public float getCenterX()
    {
        return centerX;
    }

    public float getCenterY()
    {
        return centerY;
    }

    public bool isConcave()
    {
        return concave;
    }

	public void recalcCenter()
	{
		float xtotal = 0;
		float ytotal = 0;
		for (int i = 0; i < numPoints; i++)
		{
			CLgame2point p = points[i];
			xtotal += p.getX();
			ytotal += p.getY();
		}
		// A plain average of the vertices; with zero points the float division gives NaN.
		centerX = xtotal / numPoints;
		centerY = ytotal / numPoints;		
		CLglobals.game2mapDirty = true;
	}

	public int getPointNumFromPoint(CLgame2point p)
	{
		for (int i = 0; i < numPoints; i++)
		{
			if (points[i] == p)
			{				
				return(i);
			}
		}
		
		return(-1);
	}

	public bool hasPoint(CLgame2point p)
	{
		return(getPointNumFromPoint(p) >= 0);
	}	

    public bool addPoint(CLgame2point p)
    {
        if (p == null || numPoints >= MAX_POLY_POINTS)
        {
            return false;
        }

        points[numPoints++] = p;
        p.incrementRefCount();
        recalcCenter();
        CLglobals.game2mapDirty = true;

        return true;
    }
	
	public void removePoint(CLgame2point p)
	{
		for (int i = 0; i < numPoints; i++)
		{
			if (points[i] == p)
			{					
				p.decrementRefCount();
				// Only the first occurrence is removed and the later slots shift down by one. The
				// point stays in the map's list even when its count reaches zero.
				numPoints--;
				for (int j = i; j < numPoints; j++)
				{
					points[j] = points[j+1];
				}							
				recalcCenter();											
				CLglobals.game2mapDirty = true;
				return;
			}
		}		
	}
	
	public void replacePoint(CLgame2point original, CLgame2point replacement)
	{
		// Every occurrence is replaced, and both counts are adjusted once per occurrence. The
		// centre is recalculated even when nothing matched.
		for (int i = 0; i < numPoints; i++)
		{
			if (points[i] == original)
			{					
				points[i] = replacement;
				original.decrementRefCount();
				replacement.incrementRefCount();				
				CLglobals.game2mapDirty = true;
			}
		}		
		recalcCenter();
	}

	public void makeClockwise()
	{
		int numConvex = 0;
		int numConcave = 0;

		for (int i = 0; i < numPoints; i++)
		{
			CLgame2point p0 = points[i + 0];
			CLgame2point p1 = points[(i + 1) % numPoints];
			CLgame2point p2 = points[(i + 2) % numPoints];

			float dirX1 = p1.getX() - p0.getX();
			float dirY1 = p1.getY() - p0.getY();

			float dirX2 = p2.getX() - p1.getX();
			float dirY2 = p2.getY() - p1.getY();

			// This is the negated z of the cross product of consecutive sides. Example: for (0,0),
			// (1,0), (1,1), (0,1), every corner gives -1, so all corners count as concave turns
			// and the order is reversed to (0,1), (1,1), (1,0), (0,0).
			float crossZval = dirX1 * (-dirY2) + dirY1 * dirX2;

			if (crossZval >= 0)
			{
				numConvex++;
			}
			else
			{
				numConcave++;
			}

		}

		// Mixed turn signs mark the polygon concave and leave its order alone; zero turns count as
		// convex.
		if (numConvex * numConcave > 0)
		{					
			concave = true;
		}
		else if (numConcave > 0)
		{
			concave = false;
					
			for (int i = 0; i < numPoints / 2; i++)
			{
				CLgame2point p = points[i];
				points[i] = points[numPoints - 1 - i];
				points[numPoints - 1 - i] = p;
			}
		}
		else
		{
			concave = false;
		}
	}	

	public void findEdges()
	{
		for (int i = 0; i < numPoints; i++)
		{
			CLgame2point p0 = points[i];
			CLgame2point p1 = points[(i + 1) % numPoints];

			float dirX = p1.getX() - p0.getX();
			float dirY = p1.getY() - p0.getY();

			float len2 = dirX * dirX + dirY * dirY;

			if (len2 == 0.0f || isConcave())
			{
				isEdge[i] = false;
			}
			else
			{
                isEdge[i] = !CLgame2instance.game2map.polys.multiplePolysWithPoints(p0, p1);
			}					
		}
	}
}
