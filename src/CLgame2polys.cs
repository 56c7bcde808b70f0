/*
 * Keeps the pool of map polygons, answers point and adjacency queries about them, and turns their
 * outer edges into the shared render and collision data held in CLgame2renderData. preprocessMap
 * is the centre: it orders each polygon's points, collects boundary edges, chains them into open
 * strips and closed loops, and builds one g2MapEdgePoint per chain vertex with positions offset by
 * 32 units. From those edge points it emits textured edge quads, corner fans and fill triangles
 * into vertex buffers. createNewPolyConnectedToEdge, testHitCapsuleAgainstEdges and the render
 * methods read the edge list and edge points left behind, so they match the map only as of the
 * last preprocessMap call. pack and unpack write and read polygons as lists of point numbers that
 * refer into the map's point collection.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.Core.Graphics;

public class CLgame2polys : CLinstanceBufferTemplate<CLgame2poly>
{
	/// <summary>
	/// Sets the shared dirty flag once the base pool has been set up, so code that reads
	/// CLglobals.game2mapDirty sees the polygon set as changed.
	/// </summary>
	public void initialise(int num)
	{
		base.initialise(num);
		
		CLglobals.game2mapDirty = true; // circular reference, bad design! but just to keep code changes minimal for now
	}
	
	/// <summary>
	/// Like initialise, this raises CLglobals.game2mapDirty after the base class releases the
	/// polygons; removePoly, addPoly and unpack change the set without touching that flag.
	/// </summary>
	public void freeAll()
	{
		base.freeAll();
		
		CLglobals.game2mapDirty = true;
	}
			
	/// <summary>
	/// Returns the first used polygon, in usedList order, whose centre lies within a 30 by 30 box
	/// around (x, y), bounds inclusive; a centre at (100, 100) matches any x and y from 85 to 115.
	/// It uses the stored centre, so it is only as current as the last recalcCenter; null when
	/// nothing matches.
	/// </summary>
	public CLgame2poly getPolyAt(float x, float y)
	{
		foreach (CLgame2poly p in usedList.list)
		{
			if (x >= p.getCenterX() - 15 && y >= p.getCenterY() - 15 &&
				x <= p.getCenterX() + 15 && y <= p.getCenterY() + 15)
				return p;
		}
		
		return null;
	}
	
	/// <summary>
	/// Takes a polygon from the free pool and resets it before handing it out; when getFree yields
	/// null, that null is returned without a reset, so callers must check it.
	/// </summary>
	public CLgame2poly addPoly()
	{
		CLgame2poly p = getFree();
		
		if (p != null)
			p.reset();
			
		return p;
	}
	
	/// <summary>
	/// Returns a polygon to the pool in a fixed order: it leaves usedList, is freed, then joins the
	/// end of freeList. The edge data built by preprocessMap still includes it until that method
	/// runs again.
	/// </summary>
	public void removePoly(CLgame2poly p)
	{
		usedList.remove(p);
		p.free();
		freeList.addAtEnd(p);
	}
	
	public bool anyConcavePolys()
	{
		foreach (CLgame2poly p in usedList.list)
		{
			if (p.isConcave() == true)
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Only polygons that contain the given point recompute their centres, which keeps getPolyAt
	/// matching against current centres.
	/// </summary>
	public void recalcCenterOfPolysContainingPoint(CLgame2point point)
	{
		foreach (CLgame2poly p in usedList.list)
		{
			if (p.hasPoint(point) == true)
				p.recalcCenter();
		}
	}
	
	/// <summary>
	/// Every used polygon is asked to swap the point, so a point shared by several polygons is
	/// replaced in all of them in one call.
	/// </summary>
	public void replacePoint(CLgame2point original, CLgame2point replacement)
	{
		foreach (CLgame2poly p in usedList.list)
		{
			p.replacePoint(original, replacement);			    
		}	
	}
	
	/// <summary>
	/// True when one polygon contains both points anywhere in its list; unlike
	/// multiplePolysWithPoints, the points need not be neighbours.
	/// </summary>
	public bool arePointsInSamePoly(CLgame2point p1, CLgame2point p2)
	{		
		foreach (CLgame2poly p in usedList.list)
		{
			if (p.hasPoint(p1) == true && p.hasPoint(p2) == true)			
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Reports whether p1-p2 is a side of two or more polygons, that is, whether the two points are
	/// neighbours in the point order of more than one polygon; it stops at the second such polygon.
	/// Polygons that hold both points but not side by side do not count.
	/// </summary>
	public bool multiplePolysWithPoints(CLgame2point p1, CLgame2point p2)
	{
		int count = 0;
		
		foreach (CLgame2poly p in usedList.list)
		{
			int i1 = p.getPointNumFromPoint(p1);
			int i2 = p.getPointNumFromPoint(p2);
			
			if (i1 >= 0 && i2 >= 0)
			{
				int num = p.getNumPoints();
				// Cyclic index distance, where adjacency in either direction gives 1 or num - 1.
				// For a 4-point polygon, i1 = 3 and i2 = 0 give (0 - 3 + 4) % 4 = 1, and i1 = 0
				// and i2 = 3 give 3. i1 = 0 and i2 = 2 give 2, which is not a side.
				int delta = (i2 - i1 + num) % num;
				
				if (delta == 1 || delta == num - 1)
				{
					count++;
					
					if (count > 1)
						return true;
				}
			}
		}
		 
		 return false;		  
	}
	
	/// <summary>
	/// Scratch hit record reused by preprocessMap for its offset-line intersection tests; its fatal
	/// flag is cleared before each call.
	/// </summary>
	private CLhit hit = new CLhit();
	
	/// <summary>
	/// Appends one quad to the edge render arrays as four new vertices and two triangles. The first
	/// two points get T = 0.0078125 and the last two T = 0.96, so preprocessMap passes the two
	/// points on the map edge first and the two points 32 units out last. All four vertices share
	/// one S value, taken from the direction from p3 to p1 relative to
	/// CLgame2renderData.lightAngleRad. No bounds are checked here; callers must leave room within
	/// maxEdgeRenderVertices and maxEdgeRenderIndices.
	/// </summary>
	private void addRenderPoly(float p1x, float p1y, float p2x, float p2y, float p3x, float p3y, float p4x, float p4y)
	{
		float dx = p1x - p3x;
		float dy = p1y - p3y;
		
		// Y is negated before Atan2. For p1 at 32 less y than p3 (dx = 0, dy = -32) this gives
		// +pi/2, and with lightAngleRad = 0 that gives t = 0.25.
		float angle = FMath.Atan2(-dy, dx);
		
		// Read before the first increment below, so it names the first of the four vertices added
		// here.
		int vIndex = CLgame2renderData.numEdgeRenderVertices;
		float t = (angle + CLgame2renderData.lightAngleRad) / (float)(2 * Math.PI);
		
		// Whole turns are added only while t is negative, so t ends at 0 or above but can still
		// exceed 1 when angle plus light angle passes 2 pi.
		while (t < 0)
			t += 1;
		
		int n = CLgame2renderData.numEdgeRenderVertices++;
		
		CLgame2renderData.edgeRenderPositions[n * 3    ] = p1x;
		CLgame2renderData.edgeRenderPositions[n * 3 + 1] = p1y;
		// Every edge vertex sits at z = -8000, the same depth that the fill vertices use.
		CLgame2renderData.edgeRenderPositions[n * 3 + 2] = -8000;
		CLgame2renderData.edgeRenderSTs[n * 2    ] = t;
		CLgame2renderData.edgeRenderSTs[n * 2 + 1] = 0.0078125f;			

		n = CLgame2renderData.numEdgeRenderVertices++;
		
		CLgame2renderData.edgeRenderPositions[n * 3    ] = p2x;
		CLgame2renderData.edgeRenderPositions[n * 3 + 1] = p2y;
		CLgame2renderData.edgeRenderPositions[n * 3 + 2] = -8000;
		CLgame2renderData.edgeRenderSTs[n * 2    ] = t;
		CLgame2renderData.edgeRenderSTs[n * 2 + 1] = 0.0078125f;			

		n = CLgame2renderData.numEdgeRenderVertices++;
		
		CLgame2renderData.edgeRenderPositions[n * 3    ] = p3x;
		CLgame2renderData.edgeRenderPositions[n * 3 + 1] = p3y;
		CLgame2renderData.edgeRenderPositions[n * 3 + 2] = -8000;
		CLgame2renderData.edgeRenderSTs[n * 2    ] = t;
		CLgame2renderData.edgeRenderSTs[n * 2 + 1] = 0.96f;			

		n = CLgame2renderData.numEdgeRenderVertices++;
		
		CLgame2renderData.edgeRenderPositions[n * 3    ] = p4x;
		CLgame2renderData.edgeRenderPositions[n * 3 + 1] = p4y;
		CLgame2renderData.edgeRenderPositions[n * 3 + 2] = -8000;
		CLgame2renderData.edgeRenderSTs[n * 2    ] = t;
		CLgame2renderData.edgeRenderSTs[n * 2 + 1] = 0.96f;			

		// Triangles (v, v+1, v+2) and (v+1, v+2, v+3) split the quad along the p2-p3 diagonal.
		// Indices are UInt16, so vertex numbers must stay below 65536.
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex);
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex + 1);
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex + 2);
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex + 1);
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex + 2);
		CLgame2renderData.edgeRenderIndices[CLgame2renderData.numEdgeRenderIndices++] = (UInt16)(vIndex + 3);
	}

	/// <summary>
	/// Builds a rounded fan around sharedPoint, sweeping with increasing angle from the direction
	/// of prevPoint to the direction of nextPoint. Each slice is its own triangle of three new
	/// vertices: the centre with T = 0.96 and two rim vertices with T = 0.0078125. The first rim
	/// vertex is exactly prevPoint and the last exactly nextPoint; the ones between lie 32 units
	/// from the centre. preprocessMap calls it where the shared point is the offset point, so the
	/// rim reaches back to the edge-side points.
	/// </summary>
	private void addOutsideCurve(float sharedPointX, float sharedPointY, float prevPointX, float prevPointY, float nextPointX, float nextPointY)
	{
		float prevVectorX = (float)(prevPointX - sharedPointX);
		float prevVectorY = (float)(prevPointY - sharedPointY);
		
		float nextVectorX = (float)(nextPointX - sharedPointX);
		float nextVectorY = (float)(nextPointY - sharedPointY);
		
		float angleStart = (float)FMath.Atan2(-prevVectorY, prevVectorX);
		float angleEnd   = (float)FMath.Atan2(-nextVectorY, nextVectorX);

		float totalAngle = angleEnd - angleStart;
		
		// Adds 2 pi until the sweep is non-negative, so a sweep that Atan2 reports as -pi/2
		// becomes 3pi/2.
		while (totalAngle < 0)
		{
			totalAngle += (float)(2 * Math.PI);			
			angleEnd   += (float)(2 * Math.PI);
		}		
		
		int numRenderSlices;
		
		// Slices are pi/16 wide when CLglobals.isIPad3() is true and pi/8 otherwise, plus one, so
		// a zero sweep still yields one slice. A 1 radian sweep gives 1 / 0.3927 = 2.55, so 1 + 2
		// = 3 slices of about 0.333 radians each; with pi/16 it gives 1 + 5 = 6.
		if (CLglobals.isIPad3() == true)
			numRenderSlices = 1 + (int)(totalAngle / (float)(Math.PI / 16)); // 11.25 degrees
		else
			numRenderSlices = 1 + (int)(totalAngle / (float)(Math.PI / 8)); // 22.5 degrees
		
		float angle = angleStart;
		float t = (angle + CLgame2renderData.lightAngleRad) / (float)(2 * Math.PI);
		
		// Each pass adds three vertices and three indices, with no vertices shared between slices.
		// t for the centre and the first rim vertex uses the slice's start angle; it is recomputed
		// before the far rim vertex, which uses the end angle that the next slice then starts
		// from.
		for (int i = 0; i < numRenderSlices; i++)
		{
			int vIndex = CLgame2renderData.numEdgeRenderVertices++;
			int iIndex = CLgame2renderData.numEdgeRenderIndices++;

			CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX;
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY;
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.96f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
			
			vIndex = CLgame2renderData.numEdgeRenderVertices++;
			iIndex = CLgame2renderData.numEdgeRenderIndices++;
			
			if (i == 0)
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = prevPointX;
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = prevPointY;
			}
			else
			{
				// Rim points use cos for x and -sin for y, matching the negated y given to Atan2,
				// so each angle maps back to the direction it was measured from.
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX + 32f * (float)FMath.Cos(angle);
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY + 32f * (float)-FMath.Sin(angle);
			}
			
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.0078125f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
			
			angle += (float)(totalAngle / numRenderSlices);			
			t = (angle + CLgame2renderData.lightAngleRad) / (float)(2 * Math.PI);
			
			vIndex = CLgame2renderData.numEdgeRenderVertices++;
			iIndex = CLgame2renderData.numEdgeRenderIndices++;
			
			if (i == numRenderSlices - 1)
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = nextPointX;
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = nextPointY;
			}
			else
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX + 32f * (float)FMath.Cos(angle);
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY + 32f * (float)-FMath.Sin(angle);
			}
			
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.0078125f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
		}
	}
	
	/// <summary>
	/// Mirror of addOutsideCurve for corners whose shared point lies on the map edge. The fan
	/// sweeps from nextPoint round to prevPoint, the centre gets T = 0.0078125 and the rim T =
	/// 0.96, so the texture runs outward to a rim 32 units from the corner. The slice count always
	/// uses pi/8, whatever CLglobals.isIPad3() returns.
	/// </summary>
	private void addInsideCurve(float sharedPointX, float sharedPointY, float prevPointX, float prevPointY, float nextPointX, float nextPointY)
	{
		float prevVectorX = (float)(prevPointX - sharedPointX);
		float prevVectorY = (float)(prevPointY - sharedPointY);
		
		float nextVectorX = (float)(nextPointX - sharedPointX);
		float nextVectorY = (float)(nextPointY - sharedPointY);
		
		float angleStart = (float)FMath.Atan2(-prevVectorY, prevVectorX);
		float angleEnd   = (float)FMath.Atan2(-nextVectorY, nextVectorX);

		// The sweep runs from angleEnd to angleStart, so the difference is taken the other way
		// round and angleStart is the value lifted by 2 pi.
		float totalAngle = angleStart - angleEnd;
		
		while (totalAngle < 0)
		{
			totalAngle += (float)(2 * Math.PI);			
			angleStart += (float)(2 * Math.PI);
		}		
		
		int numRenderSlices = 1 + (int)(totalAngle / (float)(Math.PI / 8)); // 22.5 degrees
		
		float angle = angleEnd;
		// Adding pi turns the outward fan angle into the direction from the rim back to the
		// corner, matching the offset-to-edge direction that addRenderPoly and addOutsideCurve
		// measure.
		float t = (angle + (float)(Math.PI) + CLgame2renderData.lightAngleRad) / (float)(2 * Math.PI);
		
		for (int i = 0; i < numRenderSlices; i++)
		{
			int vIndex = CLgame2renderData.numEdgeRenderVertices++;
			int iIndex = CLgame2renderData.numEdgeRenderIndices++;

			CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX;
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY;
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.0078125f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
			
			vIndex = CLgame2renderData.numEdgeRenderVertices++;
			iIndex = CLgame2renderData.numEdgeRenderIndices++;
			
			if (i == 0)
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = nextPointX;
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = nextPointY;
			}
			else
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX + 32f * (float)FMath.Cos(angle);
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY + 32f * (float)-FMath.Sin(angle);
			}
			
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.96f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
			
			angle += (float)(totalAngle / numRenderSlices);			
			t = (angle + (float)(Math.PI) + CLgame2renderData.lightAngleRad) / (float)(2 * Math.PI);
			
			vIndex = CLgame2renderData.numEdgeRenderVertices++;
			iIndex = CLgame2renderData.numEdgeRenderIndices++;
			
			if (i == numRenderSlices - 1)
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = prevPointX;
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = prevPointY;
			}
			else
			{
				CLgame2renderData.edgeRenderPositions[vIndex * 3    ] = sharedPointX + 32f * (float)FMath.Cos(angle);
				CLgame2renderData.edgeRenderPositions[vIndex * 3 + 1] = sharedPointY + 32f * (float)-FMath.Sin(angle);
			}
			
			CLgame2renderData.edgeRenderPositions[vIndex * 3 + 2] = -8000;
			CLgame2renderData.edgeRenderSTs[vIndex * 2    ] = t;
			CLgame2renderData.edgeRenderSTs[vIndex * 2 + 1] = 0.96f;
			CLgame2renderData.edgeRenderIndices[iIndex] = (UInt16)vIndex;
		}		
	}
	
	
	/// <summary>
	/// Rebuilds all edge, collision and render data from the current polygons, in a fixed order:
	/// winding and edge flags, edge list, chain ordering, edge points, edge geometry, fill
	/// geometry, meshes and vertex buffers. Each stage reads the lists the one before it wrote. The
	/// arrays and buffers in CLgame2renderData are replaced on every run, so it must run again
	/// after polygons or points change and before rendering or hit testing.
	/// </summary>
	public void preprocessMap()
	{
		CLgame2map game2map = CLgame2instance.game2map;
		
		Console.Write("preprocessMap\n");
		
		// start by getting polygon point order correct!
		
		foreach (CLgame2poly p in usedList.list)
		{
			p.makeClockwise();
		}
		
		// Every polygon is made clockwise before any findEdges call, so edge detection only sees
		// the final point order of all polygons.
		foreach (CLgame2poly p in usedList.list)
		{
			p.findEdges();
		}
		
		// The edge list is rebuilt from scratch, and numEdges is kept in step with edges.Count by
		// hand.
		CLgame2renderData.edges.Clear();
		CLgame2renderData.numEdges = 0;
		
		foreach (CLgame2poly p in usedList.list)
		{
			int numPoints = p.getNumPoints();
			
			for (int i = 0; i < numPoints; i++)
			{
				if (p.getIsEdge(i) == true)
				{
					CLgame2point p1 = p.getPoint(i);
					// Each flagged side i runs from point i to point i + 1, wrapping, so side 4 of
					// a 5-point polygon ends at point 0; edges take the clockwise direction set
					// above.
					CLgame2point p2 = p.getPoint((i + 1 + numPoints) % numPoints);
					
					g2MapEdge edge = new g2MapEdge();
					
					edge.startPoint = p1;
					edge.endPoint = p2;
					
					CLgame2renderData.edges.Add(edge);
					CLgame2renderData.numEdges++;
				}
			}
		}
		
		// Reorders edges so that each one is followed by an edge that starts where it ends,
		// turning the list into contiguous chains. For A (a to b), B (c to d) and C (b to e), at i
		// = 0 the match is C at j = 2: B moves up to slot 2 and slot 1 takes C's points, giving A,
		// C, B. The bound stops two short of the end, so the last two edges never serve as chain
		// head here.
		for (int i = 0; i < CLgame2renderData.numEdges - 2; i++)
		{
			CLgame2point endPoint = CLgame2renderData.edges[i].endPoint;
			
			for (int j = i + 1; j < CLgame2renderData.numEdges; j++)
			{
				CLgame2point startPoint = CLgame2renderData.edges[j].startPoint;
				
				// Only the first later edge that starts at this end point is used; if it is
				// already next (j == i + 1), nothing moves.
				if (startPoint == endPoint)
				{
					// must swap them over!
					
					if (j > i + 1)
					{
						// Edge j's end point is saved before the shift below overwrites slot j.
						CLgame2point endPoint2 = CLgame2renderData.edges[j].endPoint;
						
						// Walks from the top slot down, copying edge i+1+k into slot i+2+k, so
						// each edge moves up one before its own slot is written; the g2MapEdge
						// objects stay where they are in the list.
						for (int k = j - i - 2; k >= 0; k--)
						{
							g2MapEdge e1 = CLgame2renderData.edges[k + i + 1];
							g2MapEdge e2 = CLgame2renderData.edges[k + i + 2];
							
							e2.clone(e1);
						}
						
						CLgame2renderData.edges[i + 1].startPoint = startPoint;
						CLgame2renderData.edges[i + 1].endPoint = endPoint2;
					}
					
					// Setting j past the end leaves the inner loop after the first match.
					j = CLgame2renderData.numEdges; // exit from loop
				}
			}
		}

		CLgame2renderData.edgePoints.Clear();
		CLgame2renderData.numEdgePoints = 0;

		// Every point's edge-point reference is cleared first, so points on no boundary chain keep
		// null, which the fill pass below reads as "use the raw point position".
		foreach (CLgame2point p in game2map.points.usedList.list)
		{
			p.setEPref(null);
		}
		
		// The i++, i-- pair leaves i unchanged for each outer pass. i advances only in the inner
		// loop below, which consumes a whole chain, so the next pass starts at the next chain's
		// first edge.
		for (int i = 0; i < CLgame2renderData.numEdges; i++, i--)
		{
			CLgame2point origin = CLgame2renderData.edges[i].startPoint;
			
			bool foundLoop = false;
			int loopStart = i;
			int loopEnd = -1;
			
			// Scans forward from the chain head. The chain is open if edge j does not start where
			// edge j-1 ends, and then it stops at j-1. It is closed if edge j returns to origin,
			// and then it stops at j. If neither happens before the list ends, it runs to the last
			// edge as an open strip.
			for (int j = i + 1; j < CLgame2renderData.numEdges && loopEnd < 0; j++)
			{				
				if (CLgame2renderData.edges[j].startPoint != CLgame2renderData.edges[j-1].endPoint)
				{
					loopEnd = j - 1;
				}
				else if (CLgame2renderData.edges[j].endPoint == origin)
				{
					foundLoop = true;
					loopEnd = j;
				}
			}

			if (loopEnd < 0)
				loopEnd = CLgame2renderData.numEdges - 1;
			
			// An open chain gets an extra STRIPSTART point at the start of its head edge, since no
			// previous edge exists to form a corner there.
			if (foundLoop == false)
			{
				g2MapEdgePoint mep = new g2MapEdgePoint();
				
				CLgame2renderData.edgePoints.Add(mep);
				CLgame2renderData.numEdgePoints++;
				
				CLgame2point p1 = CLgame2renderData.edges[i].startPoint;
				CLgame2point p2 = CLgame2renderData.edges[i].endPoint;
				
				float dX = p2.getX() - p1.getX();
				float dY = p2.getY() - p1.getY();
				
				float vecLen = (float)FMath.Sqrt(dX * dX + dY * dY);
				
				// Perpendicular offset of length 32, (32 dY, -32 dX) / len. For an edge from (0,
				// 0) to (10, 0) this is (0, -32), so nextOtherPoint becomes (0, -32). Strip ends
				// and corners use the same formula and sign, so every offset lands on the same
				// side of the chain.
				float prevXComp = -dY * -32f / vecLen;
				float prevYComp =  dX * -32f / vecLen;
				
				mep.type = g2MapEdgePoint.e_edgePointType.STRIPSTART;
				mep.sharedPointIsInside = false;
				mep.sharedPointX = p1.getX();
				mep.sharedPointY = p1.getY();
				mep.nextOtherPointX = p1.getX() + prevXComp;
				mep.nextOtherPointY = p1.getY() + prevYComp;
				
				p1.setEPref(mep);
			}

			// One edge point per edge of the chain, each describing the corner at that edge's end
			// point. An open chain of k edges therefore yields k + 1 points including STRIPSTART,
			// and a closed chain yields k points.
			for (; i <= loopEnd; i++)
			{
				g2MapEdgePoint mep = new g2MapEdgePoint();
				
				CLgame2renderData.edgePoints.Add(mep);
				CLgame2renderData.numEdgePoints++;
				
				// The chain's last point is marked LOOPEND or STRIPEND, which tells the later
				// walks where the chain stops and, for loops, that it joins back to its first
				// point.
				if (i == loopEnd)
					mep.type = foundLoop ? g2MapEdgePoint.e_edgePointType.LOOPEND : g2MapEdgePoint.e_edgePointType.STRIPEND;
				else
					mep.type = g2MapEdgePoint.e_edgePointType.NORMAL;
				
				// A strip's last point has only a previous side, offset the same way from the end
				// of the last edge.
				if (i == loopEnd && foundLoop == false)
				{
					// only needs prev other point
					
					CLgame2point p1 = CLgame2renderData.edges[i].startPoint;
					CLgame2point p2 = CLgame2renderData.edges[i].endPoint;
	
					float dX = p2.getX() - p1.getX();
					float dY = p2.getY() - p1.getY();
					
					float vecLen = (float)FMath.Sqrt(dX * dX + dY * dY);
					
					float prevXComp = -dY * -32f / vecLen;
					float prevYComp =  dX * -32f / vecLen;
				
					mep.sharedPointIsInside = false;
					mep.sharedPointX = p2.getX();
					mep.sharedPointY = p2.getY();
					mep.prevOtherPointX = p2.getX() + prevXComp;
					mep.prevOtherPointY = p2.getY() + prevYComp;
					
					p2.setEPref(mep);
				}
				else
				{
					// the simple algorithm assumes that everything gets done equally from each direction!
					
					g2MapEdge e2 = CLgame2renderData.edges[i];
					// For the last edge of a closed loop, the following edge is the loop's first
					// edge, so the corner at the closing point is built like any other.
					g2MapEdge e3 = CLgame2renderData.edges[i < loopEnd ? i + 1 : loopStart];
					
					CLgame2point p2 = e2.startPoint;
					CLgame2point p3 = e2.endPoint;
					CLgame2point p4 = e3.endPoint;
					
					float dx = p3.getX() - p2.getX();
					float dy = p3.getY() - p2.getY();
					
					float dx2 = p4.getX() - p3.getX();
					float dy2 = p4.getY() - p3.getY();
					
					float len = (float)FMath.Sqrt(dx * dx + dy * dy);
					
					float nx = dx / len;
					float ny = dy / len;
					
					// n1 and n3 are the 32-unit offsets of the incoming edge p2-p3 and the
					// outgoing edge p3-p4.
					float nx1 = -ny * -32f;
					float ny1 =  nx * -32f;
					
					float len2 = (float)FMath.Sqrt(dx2 * dx2 + dy2 * dy2);
					
					float nx2 = dx2 / len2;
					float ny2 = dy2 / len2;

					float nx3 = -ny2 * -32f;
					float ny3 =  nx2 * -32f;
					
					// The Z of the cross product of the two unit directions picks the corner type.
					// (0, 0)-(10, 0) then (10, 0)-(10, 10) gives 0 * 0 - 1 * 1 = -1, an outside
					// corner. Turning to (10, -10) instead gives +1, an inside corner. Joins
					// within 0.0001 of zero take the simple case.
					float crossZ = ny * nx2 - nx * ny2;
					
					float THRESH = 0.0001f;
					
					if (crossZ > THRESH)
					{
						// inside corner - line intersection
						
						mep.sharedPointIsInside = true;
						
						// Both edges, shifted by their offsets, are intersected. The shared point
						// is where they cross, and the other points are that crossing pulled back
						// by each offset onto the original edge lines. If no crossing is reported,
						// all three positions collapse onto p3.
						float x1 = p2.getX() + nx1;
						float y1 = p2.getY() + ny1;
						
						float x2 = p3.getX() + nx1;
						float y2 = p3.getY() + ny1;
						
						float x3 = p3.getX() + nx3;
						float y3 = p3.getY() + ny3;

						float x4 = p4.getX() + nx3;
						float y4 = p4.getY() + ny3;
						
						hit.fatal = false;
						
						if (CLmathUtil.hitTestLineSegmentLineSegment(x1, y1, x2, y2, x3, y3, x4, y4, hit) == true)
						{							
							mep.sharedPointX = hit.hitX;
							mep.sharedPointY = hit.hitY;
							mep.prevOtherPointX = hit.hitX - nx1;
							mep.prevOtherPointY = hit.hitY - ny1;
							mep.nextOtherPointX = hit.hitX - nx3;
							mep.nextOtherPointY = hit.hitY - ny3;
						}
						else
						{
							// parallel lines would contain no collision
							// so just use centre point!
							
							mep.nextOtherPointX = mep.prevOtherPointX = mep.sharedPointX = p3.getX();
							mep.nextOtherPointY = mep.prevOtherPointY = mep.sharedPointY = p3.getY();
						}
					}
					else if (crossZ < -THRESH)
					{
						// outside corner - use centre point
						
						mep.sharedPointIsInside = false;
						
						// Outside corner: the shared point stays on the corner and each side is
						// offset from it, leaving a gap between the two offset points that the
						// corner fan fills.
						mep.sharedPointX = p3.getX();
						mep.sharedPointY = p3.getY();
						mep.prevOtherPointX = p3.getX() + nx1;
						mep.prevOtherPointY = p3.getY() + ny1;
						mep.nextOtherPointX = p3.getX() + nx3;
						mep.nextOtherPointY = p3.getY() + ny3;
					}
					else
					{
						// remaining option is simple corner (most common type)
					
						mep.sharedPointIsInside = true;
						
						// Simple corner: the shared point is p3 moved by the incoming offset only,
						// and both other points sit on p3. The fan drawn there therefore has a
						// zero sweep, which gives one zero-area slice.
						mep.sharedPointX = p3.getX() + nx1;
						mep.sharedPointY = p3.getY() + ny1;
						mep.prevOtherPointX = p3.getX();
						mep.prevOtherPointY = p3.getY();
						
						mep.nextOtherPointX = p3.getX();
						mep.nextOtherPointY = p3.getY();
					}
					
					// The point keeps a reference to its newest edge point; if it ends several
					// chains, the last one written is what the fill pass reads.
					p3.setEPref(mep);
				}
			}
		}
		
		// Fresh arrays at full capacity are allocated on every run; only the counts decide how
		// much is uploaded later.
		CLgame2renderData.numEdgeRenderVertices = 0;
		CLgame2renderData.edgeRenderPositions = new float[CLgame2renderData.maxEdgeRenderVertices * 3];
		CLgame2renderData.edgeRenderSTs = new float[CLgame2renderData.maxEdgeRenderVertices * 2];
		CLgame2renderData.numEdgeRenderIndices = 0;
		CLgame2renderData.edgeRenderIndices = new ushort[CLgame2renderData.maxEdgeRenderIndices];
		
		g2MapEdgePoint mepLoopStart = null;
		
		// Walks consecutive edge-point pairs and, for each pair, emits the quad for the edge
		// between them and the corner fan at the second point. mepLoopStart holds the first point
		// of the current chain: it is set after that point's pair is processed and read when a
		// LOOPEND pairs back to it.
		for (int i = 0; i < CLgame2renderData.numEdgePoints; i++)
		{
			g2MapEdgePoint mep1 = CLgame2renderData.edgePoints[i]; // current
			g2MapEdgePoint mep2;                                  // next
			
			// A STRIPEND has no following edge, so it emits nothing and resets the chain start.
			if (mep1.type == g2MapEdgePoint.e_edgePointType.STRIPEND)
			{
				mepLoopStart = null;
				continue;
			}
			else if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mep2 = mepLoopStart;
			else
				mep2 = CLgame2renderData.edgePoints[i + 1];
			
			// No fan at a strip's last point, since no edge continues past it.
			bool bCurve = !(mep2.type == g2MapEdgePoint.e_edgePointType.STRIPEND);
				
			// The four cases only reorder arguments so that the two points on the map edge always
			// come first and the two offset points last. An inside point supplies its other point
			// on the edge and its shared point off it; an outside point supplies the reverse.
			if (mep1.sharedPointIsInside == true)
			{
				if (mep2.sharedPointIsInside == true)
				{
					addRenderPoly(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY
					);
					
					// and a curve
					
					if (bCurve == true)
					{
						// An offset shared point gets a fan centred on it whose rim meets the
						// edge-side points. An on-edge shared point gets addInsideCurve instead,
						// centred on the corner with its rim 32 units out.
						addOutsideCurve(mep2.sharedPointX, mep2.sharedPointY,
							mep2.prevOtherPointX, mep2.prevOtherPointY,	mep2.nextOtherPointX, mep2.nextOtherPointY);
					}
				}
				else
				{
					addRenderPoly(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY
					);
						
					// and a curve
					
					if (bCurve == true)
					{
						addInsideCurve(mep2.sharedPointX, mep2.sharedPointY,
							mep2.prevOtherPointX, mep2.prevOtherPointY,	mep2.nextOtherPointX, mep2.nextOtherPointY);
					}
				}
			}
			else
			{
				if (mep2.sharedPointIsInside == true)
				{
					addRenderPoly(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY
					);
						
					// and a curve
					
					if (bCurve == true)
					{
						addOutsideCurve(mep2.sharedPointX, mep2.sharedPointY,
							mep2.prevOtherPointX, mep2.prevOtherPointY,	mep2.nextOtherPointX, mep2.nextOtherPointY);
					}
				}
				else
				{
					addRenderPoly(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY
					);
						
					// and a curve
					
					if (bCurve == true)
					{
						addInsideCurve(mep2.sharedPointX, mep2.sharedPointY,
							mep2.prevOtherPointX, mep2.prevOtherPointY,	mep2.nextOtherPointX, mep2.nextOtherPointY);
					}
				}
			}
			
			// Cleared after a LOOPEND and otherwise set once per chain, so a STRIPSTART or a
			// loop's first point becomes the start of its chain.
			if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mepLoopStart = null;
			else if (mepLoopStart == null)
				mepLoopStart = mep1;			
		}

		// Fill pass: each polygon that is not concave becomes a triangle fan over its points;
		// concave polygons get no fill triangles here.
		CLgame2renderData.numPolyRenderVertices = 0;
		CLgame2renderData.polyRenderPositions = new float[CLgame2renderData.maxPolyRenderVertices * 3];
		CLgame2renderData.numPolyRenderIndices = 0;
		CLgame2renderData.polyRenderIndices = new ushort[CLgame2renderData.maxPolyRenderIndices];

		foreach (CLgame2poly p in game2map.polys.usedList.list)
		{
			int baseIndex = CLgame2renderData.numPolyRenderVertices;
			
			if (p.isConcave() == false)
			{
				for (int j = 0; j < p.getNumPoints(); j++)
				{
					CLgame2point p1 = p.getPoint(j);
					
					int n = CLgame2renderData.numPolyRenderVertices++;
					
					g2MapEdgePoint mep = p1.getEPref();
					
					// A point on a chain takes its position from its edge point so that the fill
					// meets the edge quads. For inside corners that is the offset shared point;
					// for outside corners it is the mean of the corner and its two offset points.
					// A corner at (10, 0) with offsets (10, -32) and (42, 0) gives (62 / 3, -32 /
					// 3).
					if (mep != null)
					{
						if (mep.sharedPointIsInside == true)
						{
							CLgame2renderData.polyRenderPositions[n * 3 + 0] = mep.sharedPointX;
							CLgame2renderData.polyRenderPositions[n * 3 + 1] = mep.sharedPointY;
						}
						else
						{
							CLgame2renderData.polyRenderPositions[n * 3 + 0] =  (mep.sharedPointX + mep.prevOtherPointX + mep.nextOtherPointX) / 3;
							CLgame2renderData.polyRenderPositions[n * 3 + 1] =  (mep.sharedPointY + mep.prevOtherPointY + mep.nextOtherPointY) / 3;
						}
						
						CLgame2renderData.polyRenderPositions[n * 3 + 2] = -8000;
					}
					else
					{
						CLgame2renderData.polyRenderPositions[n * 3 + 0] =  p1.getX();
						CLgame2renderData.polyRenderPositions[n * 3 + 1] =  p1.getY();
						CLgame2renderData.polyRenderPositions[n * 3 + 2] = -8000;
					}
				}

				// Fan from the polygon's first vertex: a 5-point polygon gives (0,1,2), (0,2,3)
				// and (0,3,4), which is numPoints - 2 triangles.
				for (int j = 2; j < p.getNumPoints(); j++)
				{
					CLgame2renderData.polyRenderIndices[CLgame2renderData.numPolyRenderIndices++] = (UInt16)(baseIndex);
					CLgame2renderData.polyRenderIndices[CLgame2renderData.numPolyRenderIndices++] = (UInt16)(baseIndex + j - 1);
					CLgame2renderData.polyRenderIndices[CLgame2renderData.numPolyRenderIndices++] = (UInt16)(baseIndex + j);
				}
			}
		}

		// Both index lists are grouped into g2meshes and splitMeshes then runs. renderEdges and
		// renderPolys draw each mesh using its startIndex, numIndices and bounds.
		CLgame2renderData.edgeMeshes = new g2meshes();
		
		CLgame2renderData.edgeMeshes.initialise(
			CLgame2renderData.edgeRenderPositions,
			CLgame2renderData.edgeRenderIndices,
			CLgame2renderData.numEdgeRenderIndices
		);
		
		CLgame2renderData.polyMeshes = new g2meshes();

		CLgame2renderData.polyMeshes.initialise(
			CLgame2renderData.polyRenderPositions,
			CLgame2renderData.polyRenderIndices,
			CLgame2renderData.numPolyRenderIndices
		);
		
		CLgame2renderData.splitMeshes();
		
		int maxEdgeVertices = CLgame2renderData.numEdgeRenderVertices;
		int maxEdgeIndices = CLgame2renderData.numEdgeRenderIndices;
		
		// The buffers are sized to exactly the vertices and indices produced, not to the array
		// capacities. The edge buffer carries position (Float3) and texture coordinates (Float2);
		// the fill buffer carries position only.
		CLgame2renderData.edgeRenderVertices = new VertexBuffer(
			maxEdgeVertices,
			maxEdgeIndices,
			new VertexFormat[] {
				VertexFormat.Float3,
				VertexFormat.Float2,
				VertexFormat.None,
			}
		);
		
		// Stream 0 gets positions and stream 1 the S,T pairs, matching the VertexFormat order
		// above.
		CLgame2renderData.edgeRenderVertices.SetVertices(0, CLgame2renderData.edgeRenderPositions, 0, 0, CLgame2renderData.numEdgeRenderVertices);
		CLgame2renderData.edgeRenderVertices.SetVertices(1, CLgame2renderData.edgeRenderSTs, 0, 0, CLgame2renderData.numEdgeRenderVertices);
		CLgame2renderData.edgeRenderVertices.SetIndices(CLgame2renderData.edgeRenderIndices, 0, 0, CLgame2renderData.numEdgeRenderIndices);


		int maxPolyVertices = CLgame2renderData.numPolyRenderVertices;
		int maxPolyIndices = CLgame2renderData.numPolyRenderIndices;
		
		CLgame2renderData.polyRenderVertices = new VertexBuffer(
			maxPolyVertices,
			maxPolyIndices,
			new VertexFormat[] {
				VertexFormat.Float3,
				VertexFormat.None,
				VertexFormat.None,
			}
		);
		
		CLgame2renderData.polyRenderVertices.SetVertices(0, CLgame2renderData.polyRenderPositions, 0, 0, CLgame2renderData.numPolyRenderVertices);
		CLgame2renderData.polyRenderVertices.SetIndices(CLgame2renderData.polyRenderIndices, 0, 0, CLgame2renderData.numPolyRenderIndices);
	}
	
	/// <summary>
	/// Searches the boundary edges from the last preprocessMap run for p1-p2 in either direction.
	/// On the first match that has two free points and a free polygon, it adds a quad that extends
	/// the map 60 units out along the perpendicular. Returns null if the pair is not a boundary
	/// edge or nothing could be allocated.
	/// </summary>
	public CLgame2poly createNewPolyConnectedToEdge(CLgame2point p1, CLgame2point p2)
	{
		// create a new polygon connected to the given edge
		
		for (int i = 0; i < CLgame2renderData.numEdges; i++)
		{
			g2MapEdge edge = CLgame2renderData.edges[i];
			
			if (edge.startPoint == p1 && edge.endPoint == p2)
			{
				// The far side needs two new map points, so nothing is created unless two are
				// free.
				if (CLgame2instance.game2map.points.getNumFree() >= 2)
				{
					CLgame2poly newPoly = addPoly();
					
					if (newPoly != null)
					{
						float vecX = p2.getX() - p1.getX();
						float vecY = p2.getY() - p1.getY();
						
						float v = 1 / (float)FMath.Sqrt(vecX * vecX + vecY * vecY);
						
						// Unit normal (-vecY, vecX). For p1 = (0, 0) and p2 = (10, 0) this is (0,
						// 1), so the new points are (0, 60) and (10, 60) and the polygon reads p2,
						// p1, (0, 60), (10, 60).
						float normX = -vecY * v;
						float normY =  vecX * v;
						
						// The shared edge is listed against its direction in the edge list: p2
						// then p1 here, and p1 then p2 in the branch below. In both cases the new
						// polygon runs along it the reverse way.
						newPoly.addPoint(p2);
						newPoly.addPoint(p1);
						newPoly.addPoint(CLgame2instance.game2map.points.addPoint(p1.getX() + 60 * normX, p1.getY() + 60 * normY));
						newPoly.addPoint(CLgame2instance.game2map.points.addPoint(p2.getX() + 60 * normX, p2.getY() + 60 * normY));
						
						return newPoly;
					}
				}
			}
			else if (edge.startPoint == p2 && edge.endPoint == p1)
			{
				if (CLgame2instance.game2map.points.getNumFree() >= 2)
				{
					CLgame2poly newPoly = addPoly();
					
					if (newPoly != null)
					{
						float vecX = p1.getX() - p2.getX();
						float vecY = p1.getY() - p2.getY();
						
						float v = 1 / (float)FMath.Sqrt(vecX * vecX + vecY * vecY);
						
						float normX = -vecY * v;
						float normY =  vecX * v;
						
						newPoly.addPoint(p1);
						newPoly.addPoint(p2);
						newPoly.addPoint(CLgame2instance.game2map.points.addPoint(p2.getX() + 60 * normX, p2.getY() + 60 * normY));
						newPoly.addPoint(CLgame2instance.game2map.points.addPoint(p1.getX() + 60 * normX, p1.getY() + 60 * normY));
						
						return newPoly;
					}
				}
			}
		}
		
		return null;
	}
	
	public bool testHitLineSegmentAgainstEdges_UNUSED(float x1, float y1, float x2, float y2, CLhit hit)
	{
		g2MapEdgePoint mepLoopStart = null;
		
		for (int i = 0; i < CLgame2renderData.numEdgePoints; i++)
		{
			g2MapEdgePoint mep1 = CLgame2renderData.edgePoints[i]; // current
			g2MapEdgePoint mep2;                                  // next
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.STRIPEND)
			{
				mepLoopStart = null;
				continue;
			}
			else if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mep2 = mepLoopStart;
			else
				mep2 = CLgame2renderData.edgePoints[i + 1];
			
			if (mep1.sharedPointIsInside == true)
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
				}
				else
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
				}
			}
			else
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
				}
				else
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
				}
			}
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mepLoopStart = null;
			else if (mepLoopStart == null)
				mepLoopStart = mep1;			
		}
		
		mepLoopStart = null;
		
		for (int i = 0; i < CLgame2renderData.numEdgePoints; i++)
		{
			g2MapEdgePoint mep1 = CLgame2renderData.edgePoints[i]; // current
			g2MapEdgePoint mep2;                                  // next
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.STRIPEND)
			{
				mepLoopStart = null;
				continue;
			}
			else if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mep2 = mepLoopStart;
			else
				mep2 = CLgame2renderData.edgePoints[i + 1];
			
			bool bCurve = !(mep2.type == g2MapEdgePoint.e_edgePointType.STRIPEND);
				
			if (mep1.sharedPointIsInside == true)
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (bCurve == true)
					{
					    if (CLmathUtil.hitTestLineSegmentCircle(
							x1, y1, x2, y2,
							mep2.sharedPointX, mep2.sharedPointY, 32f,
							hit) == true)
						{
							return true;
						}
					}
				}
			}
			else
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (bCurve == true)
					{
					    if (CLmathUtil.hitTestLineSegmentCircle(
							x1, y1, x2, y2,
							mep2.sharedPointX, mep2.sharedPointY, 32f,
							hit) == true)
						{
							return true;
						}
					}
				}
			}
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mepLoopStart = null;
			else if (mepLoopStart == null)
				mepLoopStart = mep1;			
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Tests a capsule, the segment (x1, y1)-(x2, y2) swept by radius r, against the shape that
	/// preprocessMap draws. The first walk uses the render loop's edge-point pairing: for each pair
	/// it tests the edge-side segment of the quad against the capsule's axis and against a circle
	/// of radius r at each end. The second walk tests the capsule against 32-unit circles at offset
	/// shared points that have a fan. The first hit returns true; hit is passed on to each
	/// CLmathUtil test.
	/// </summary>
	public bool testHitCapsuleAgainstEdges(float x1, float y1, float x2, float y2, float r, CLhit hit)
	{
		g2MapEdgePoint mepLoopStart = null;
		
		for (int i = 0; i < CLgame2renderData.numEdgePoints; i++)
		{
			g2MapEdgePoint mep1 = CLgame2renderData.edgePoints[i]; // current
			g2MapEdgePoint mep2;                                  // next
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.STRIPEND)
			{
				mepLoopStart = null;
				continue;
			}
			else if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mep2 = mepLoopStart;
			else
				mep2 = CLgame2renderData.edgePoints[i + 1];
			
			if (mep1.sharedPointIsInside == true)
			{
				// In each case the segment endpoints mirror the first two arguments of
				// addRenderPoly, that is, the side of the quad that lies on the map edge.
				if (mep2.sharedPointIsInside == true)
				{
					// line segment against line segment
					
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}

					// and capsule against line segment

					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x1, y1, r,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						hit) == true)
					{
						return true;
					}
					
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x2, y2, r,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						hit) == true)
					{
						return true;
					}
				}
				else
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
				
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x1, y1, r,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						hit) == true)
					{
						return true;
					}
					
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x2, y2, r,
						mep1.nextOtherPointX, mep1.nextOtherPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						hit) == true)
					{
						return true;
					}
				}
			}
			else
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}

					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x1, y1, r,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						hit) == true)
					{
						return true;
					}
					
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x2, y2, r,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.prevOtherPointX, mep2.prevOtherPointY,
						hit) == true)
					{
						return true;
					}
				}
				else
				{
					if (CLmathUtil.hitTestLineSegmentLineSegment(
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						x1, y1, x2, y2,
						hit) == true)
					{
						return true;
					}
					
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x1, y1, r,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						hit) == true)
					{
						return true;
					}
					
					if (CLmathUtil.hitTestCircleLineSegment_ignoreEnds(
						x2, y2, r,
						mep1.sharedPointX, mep1.sharedPointY,
						mep2.sharedPointX, mep2.sharedPointY,
						hit) == true)
					{
						return true;
					}
				}
			}
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mepLoopStart = null;
			else if (mepLoopStart == null)
				mepLoopStart = mep1;			
		}
		
		// Reset so that the second walk starts with no chain open, as the first did.
		mepLoopStart = null;
		
		for (int i = 0; i < CLgame2renderData.numEdgePoints; i++)
		{
			g2MapEdgePoint mep1 = CLgame2renderData.edgePoints[i]; // current
			g2MapEdgePoint mep2;                                  // next
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.STRIPEND)
			{
				mepLoopStart = null;
				continue;
			}
			else if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mep2 = mepLoopStart;
			else
				mep2 = CLgame2renderData.edgePoints[i + 1];
			
			// Circle tests apply only where the next point's shared point is an offset point and a
			// fan is drawn there; fans around on-edge corners are not tested in this walk.
			bool bCurve = !(mep2.type == g2MapEdgePoint.e_edgePointType.STRIPEND);
				
			if (mep1.sharedPointIsInside == true)
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (bCurve == true)
					{
					    if (CLmathUtil.hitTestCapsuleCircle(
							x1, y1, x2, y2, r,
							mep2.sharedPointX, mep2.sharedPointY, 32f,
							hit) == true)
						{
							return true;
						}
					}
				}
			}
			else
			{
				if (mep2.sharedPointIsInside == true)
				{
					if (bCurve == true)
					{
					    if (CLmathUtil.hitTestCapsuleCircle(
							x1, y1, x2, y2, r,
							mep2.sharedPointX, mep2.sharedPointY, 32f,
							hit) == true)
						{
							return true;
						}
					}
				}
			}
			
			if (mep1.type == g2MapEdgePoint.e_edgePointType.LOOPEND)
				mepLoopStart = null;
			else if (mepLoopStart == null)
				mepLoopStart = mep1;			
		}
		
		return false;
	}

	/// <summary>
	/// Draws, with alpha blending, the edge meshes whose bounds overlap the view rectangle (x1,
	/// y1)-(x2, y2); it relies on the buffer and meshes from preprocessMap. The comparisons are
	/// strict, so a mesh with rightX = 200 is skipped when x1 = 200.
	/// </summary>
	public void renderEdges(float x1, float y1, float x2, float y2)
	{
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, CLgame2renderData.edgeRenderVertices);
		
		int numMeshesDrawn = 0;
		int numMeshesOutOfView = 0;
		
		for (int i = 0; i < g2meshes.maxMeshes; i++)
		{
			g2mesh mesh = CLgame2renderData.edgeMeshes.meshes[i];
			
			if (mesh.inUse == true)
			{
				int start = mesh.startIndex;
				int num = mesh.numIndices;
				
				if (mesh.rightX > x1 && mesh.leftX < x2 && mesh.bottomY > y1 && mesh.topY < y2)
				{
					numMeshesDrawn++;
					
					CLglobals.graphics.DrawArrays(DrawMode.Triangles, start, num);
				}
				else
					numMeshesOutOfView++;
			}
		}
	}

	/// <summary>
	/// Same culling as renderEdges, over the fill meshes and with blending turned off.
	/// </summary>
	public void renderPolys(float x1, float y1, float x2, float y2)
	{
		CLgl.enableBlend(false);
		
		CLglobals.graphics.SetVertexBuffer(0, CLgame2renderData.polyRenderVertices);
		
		int numMeshesDrawn = 0;
		int numMeshesOutOfView = 0;
		
		for (int i = 0; i < g2meshes.maxMeshes; i++)
		{
			g2mesh mesh = CLgame2renderData.polyMeshes.meshes[i];
			
			if (mesh.inUse == true)
			{
				int start = mesh.startIndex;
				int num = mesh.numIndices;
				
				if (mesh.rightX > x1 && mesh.leftX < x2 && mesh.bottomY > y1 && mesh.topY < y2)
				{
					numMeshesDrawn++;
					
					CLglobals.graphics.DrawArrays(DrawMode.Triangles, start, num);
				}
				else
					numMeshesOutOfView++;
			}
		}
	}
	
	/// <summary>
	/// Writes a 12-bit polygon count, then for each polygon a 4-bit point count and a 12-bit point
	/// number per point, in usedList order. Values must fit their fields: at most 4095 polygons, 15
	/// points per polygon and point number 4095.
	/// </summary>
	public void pack(CLbitStream bitStream)
	{
		bitStream.addUnsignedBits((UInt32)usedList.getLength(), 12);
		
		foreach (CLgame2poly p in usedList.list)
		{
			bitStream.addUnsignedBits((UInt32)p.getNumPoints(), 4);
			
			for (int i = 0; i < p.getNumPoints(); i++)
				bitStream.addUnsignedBits((UInt32)p.getPoint(i).getPointNum(), 12);
		}
	}
	
	/// <summary>
	/// Reads the layout that pack writes, taking polygons from the pool and looking each point
	/// number up in the map's points, so points must be unpacked first. Returns false when no
	/// polygon is free or a point number is unknown. Polygons added before such a failure stay in
	/// use, and the stream is left mid-record. Edge and render data are not rebuilt here.
	/// </summary>
	public bool unpack(CLbitStream bitStream)
	{
		int count = (int)bitStream.readUnsignedBits(12);

		for (int i = 0; i < count; i++)
		{
			CLgame2poly p = addPoly();
			
			if (p != null)
			{
				int num = (int)bitStream.readUnsignedBits(4);			
				
				for (int j = 0; j < num; j++)
				{
					int pointNum = (int)bitStream.readUnsignedBits(12);
					
					CLgame2point point = CLgame2instance.game2map.points.getPointFromPointNum(pointNum);				
					
					if (point != null)
						p.addPoint(point);
					else
						return false;
				}
				
				// Centres are recomputed once all points are in, so getPolyAt can find the
				// polygon.
				p.recalcCenter();
			}
			else
				return false;
		}
		
		return true;
	}
}
