/// <summary>
/// Stores one map vertex: a position, an index assigned during packing, a count of the polygons
/// holding it, and an optional edge-point link. Only setX and setY mark the global map as changed,
/// and free does nothing, so releasing a point is left to its pool.
/// </summary>
public class CLgame2point : CLIfreeable
{
	private int pointNum;
	private float posX;
	private float posY;
	private int refCount;

    private g2MapEdgePoint epRef;

    public void reset()
    {
        // The position is kept; -1 marks the point as not yet numbered.
        pointNum = -1;
        refCount = 0;
        epRef = null;
    }

	public void free()
	{
	}	

    public int getPointNum()
    {
        return pointNum;
    }

    public float getX()
    {
        return posX;
    }

    public float getY()
    {
        return posY;
    }

    public int getRefCount()
    {
        return refCount;
    }

    public g2MapEdgePoint getEPref()
    {
        return epRef;
    }

    public void setPointNum(int _pointNum)
    {
        pointNum = _pointNum;
    }

    public void setX(float x)
    {
        posX = x;
        CLglobals.game2mapDirty = true;
    }

    public void setY(float y)
    {
        posY = y;
        CLglobals.game2mapDirty = true;
    }

    public void setRefCount(int val)
    {
        refCount = val;
    }

    public void incrementRefCount()
    {
        refCount++;
    }

    public void decrementRefCount()
    {
        refCount--;
    }

    public void setEPref(g2MapEdgePoint _epRef)
    {
        epRef = _epRef;
    }
}
