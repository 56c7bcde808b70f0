/* --------------------------------------------------------------------------
 *
 *      File            game2map.cs
 *      Description     Game 2 level edges stuff
 *
 * ------------------------------------------------------------------------ */

using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using System.Collections.Generic;

using CLspace;


// The edge struct containing start / end points and polygons
public class g2MapEdge
{
	public CLgame2point startPoint;
	public CLgame2point endPoint;
	
	public void clone(g2MapEdge other)
	{
	    startPoint = other.startPoint;
	    endPoint = other.endPoint;
	}
};

// A point on an edge containing all the required info to make a point on an edge
public class g2MapEdgePoint
{
	public enum e_edgePointType
	{
	    STRIPSTART,     // Start point for a new edges render strip
		STRIPEND,       // End point for an edge render strip
		NORMAL,         // A middle point on an edge
		LOOPEND, 		// End point for closed loop of edges
	}

	public e_edgePointType type;
	
	public bool sharedPointIsInside;
	
    public float sharedPointX;  // Shared point with the other adjacent triangle
	public float sharedPointY;
	
	public float prevOtherPointX;		// Other point of the previous triangle (along the polygon edge
	public float prevOtherPointY;
	
	public float nextOtherPointX;		// Other point of the next triangle (along the polygon edge)
	public float nextOtherPointY;
}

// Contains all data necessary for rendering edges
public class CLgame2renderData
{
	public static int maxEdges = 1000;
	public static int maxEdgePoints = 1000;
	/// <summary>
	/// Each edge point costs up to 12 vertices and 18 indices. With 1000 points that is 12000
	/// vertices, which must stay below 65536 because the indices are ushort.
	/// </summary>
	public static int maxEdgeRenderVertices = 12 * maxEdgePoints;
	public static int maxEdgeRenderIndices = 18 * maxEdgePoints;
	/// <summary>
	/// Fill polygons use 2 vertices and 3 indices per edge point.
	/// </summary>
	public static int maxPolyRenderVertices = 2 * maxEdgePoints;
	public static int maxPolyRenderIndices = 3 * maxEdgePoints;

	/// <summary>
	/// This is the light direction, 45 degrees.
	/// </summary>
	public static float lightAngleRad = FMath.PI / 4;

	// Vertices and indices for drawings edges
	public static VertexBuffer edgeRenderVertices;
	public static float[] edgeRenderPositions;
	public static float[] edgeRenderSTs;
	public static ushort[] edgeRenderIndices;
	public static int numEdgeRenderVertices = 0;
	public static int numEdgeRenderIndices = 0;

	// Vertices and indices for drawing triangles
	public static VertexBuffer polyRenderVertices;
	public static ushort[] polyRenderIndices;
	public static float[] polyRenderPositions;
	public static int numPolyRenderVertices = 0;
	public static int numPolyRenderIndices = 0;

	// A view onto the edges and points lists
	public static List<g2MapEdge> edges = new List<g2MapEdge>();
	public static int numEdges = 0;
	public static List<g2MapEdgePoint> edgePoints = new List<g2MapEdgePoint>();
	public static int numEdgePoints = 0;

	// Meshes
	public static g2meshes edgeMeshes;
    public static g2meshes polyMeshes;

	// Splits the meshes into sub denser meshes to improve rendering performance
	public static void splitMeshes()
	{
        while (edgeMeshes.findAndSplitMesh());
        while (polyMeshes.findAndSplitMesh());
	}
}
	
// A singe mesh
public class g2mesh
{
    // This mesh in in use / has been created
    public bool inUse;
    // This mesh is 'optimal' and shouldn't be split any further
    // (can also be used by a mesh optimisation algorithm to try to do the best it can and avoid overlaps)
    public bool optimal;
    // This mesh's indices
    public ushort[] indices;
    /// <summary>
    /// Meshes share one index array. startIndex and numIndices pick out a range of it, and ranges
    /// of meshes in use do not overlap.
    /// </summary>
    public int startIndex;
    public int numIndices;
    // Mesh bounds
    public float topY;
    public float leftX;
    public float bottomY;
    public float rightX;
}
	
// A list of meshes
public class g2meshes
{
    public static int maxMeshes = 20;

    public float[] positions;   // Copies to render positions (to save function call parameter passing)
    public float[] sts;         //
    
    public g2mesh[] meshes;
    
    
    // Calculate a mesh's bounds
    public void calcBounds(g2mesh mesh)
    {
        // These sentinels are replaced by the first vertex. An empty mesh keeps inverted bounds
        // (left greater than right), giving zero or negative area, so it is never picked for
        // splitting.
        float leftX = 100000000.0f;
        float topY = 100000000.0f;
        float rightX = -100000000.0f;
        float bottomY = -100000000.0f;
        int thePosIndex, endIndex;
        float x, y;
        
        endIndex = mesh.startIndex + mesh.numIndices;
        for (int i = mesh.startIndex; i < endIndex; ++i)
        {
            // Positions are stored as x, y, z per vertex, so a vertex index times 3 gives its x,
            // and +1 gives its y.
            thePosIndex = mesh.indices[i] * 3;
            x = positions[thePosIndex + 0];
            y = positions[thePosIndex + 1];
            if (x > rightX)
                rightX = x;
            if (x < leftX)
                leftX = x;
            if (y < topY)
                topY = y;
            if (y > bottomY)
                bottomY = y;
        }
        
        mesh.leftX = leftX;
        mesh.topY = topY;
        mesh.rightX = rightX;
        mesh.bottomY = bottomY;
    }
    
    // Initialise a meshes with one big mesh to start
    public void initialise(float[] _positions, ushort[] indices, int numIndices)
    {
        positions = _positions;
        
        // Slot 0 starts with every index. Further slots are filled only by splitting, up to
        // maxMeshes.
        meshes = new g2mesh[maxMeshes];
        for (int i = 0; i < maxMeshes; ++i)
        {
            meshes[i] = new g2mesh();
            meshes[i].inUse = false;
        }
        
        g2mesh theMesh = meshes[0];
        theMesh.inUse = true;
        theMesh.optimal = false;
        theMesh.indices = indices;
        theMesh.startIndex = 0;
        theMesh.numIndices = numIndices;
        calcBounds(theMesh);
        Console.Write("BOUNDS: " + theMesh.leftX + " " + theMesh.topY + " " + theMesh.rightX + " " + theMesh.bottomY + "\n");
    }
    
    // Split a meshes into two parts, the one with the given axis is updated as axis 1, the other is axis 2. Return false if the split failed.
    private bool splitMesh(g2mesh mesh1, g2mesh mesh2, int axis)
    {
        // Scratch arrays are needed because writing the sorted indices back in place would
        // overwrite triangles not yet read.
        ushort[] newIndices1 = new ushort[mesh1.numIndices];
        ushort[] newIndices2 = new ushort[mesh1.numIndices];

        float splitPoint;
        // Axis 0 splits on x and axis 1 splits on y. The axis value is also the offset into each
        // xyz triple.
        if (axis == 0)
            splitPoint = (mesh1.rightX + mesh1.leftX) / 2;
        else
            splitPoint = (mesh1.bottomY + mesh1.topY) / 2;
        float min1 = 100000000.0f;
        float max1 = -100000000.0f;
        float min2 = 100000000.0f;
        float max2 = -100000000.0f;
        int count1 = 0;
        int count2 = 0;
        
        // Parse all triangles in this mesh and test which side they lie on
        int thePosIndex1, thePosIndex2, thePosIndex3;
        int endIndex = mesh1.startIndex + mesh1.numIndices;
        float average;
        float pos;
        for (int i = mesh1.startIndex; i < endIndex; i += 3)
        {
            thePosIndex1 = mesh1.indices[i + 0] * 3;
            thePosIndex2 = mesh1.indices[i + 1] * 3;
            thePosIndex3 = mesh1.indices[i + 2] * 3;

            average = (positions[thePosIndex1 + axis] + positions[thePosIndex2 + axis] + positions[thePosIndex3 + axis]) / 3;
            // A whole triangle goes to one side, decided by the average of its three coordinates
            // on the axis. Triangles are never cut.
            if (average < splitPoint)
            {
                pos = positions[thePosIndex1 + axis];
                if (pos < min1)
                    min1 = pos;
                if (pos > max1)
                    max1 = pos;
                pos = positions[thePosIndex2 + axis];
                if (pos < min1)
                    min1 = pos;
                if (pos > max1)
                    max1 = pos;
                pos = positions[thePosIndex3 + axis];
                if (pos < min1)
                    min1 = pos;
                if (pos > max1)
                    max1 = pos;
                newIndices1[count1++] = (ushort) (thePosIndex1 / 3);
                newIndices1[count1++] = (ushort) (thePosIndex2 / 3);
                newIndices1[count1++] = (ushort) (thePosIndex3 / 3);
            }
            else
            {
                pos = positions[thePosIndex1 + axis];
                if (pos < min2)
                    min2 = pos;
                if (pos > max2)
                    max2 = pos;
                pos = positions[thePosIndex2 + axis];
                if (pos < min2)
                    min2 = pos;
                if (pos > max2)
                    max2 = pos;
                pos = positions[thePosIndex3 + axis];
                if (pos < min2)
                    min2 = pos;
                if (pos > max2)
                    max2 = pos;
                newIndices2[count2++] = (ushort) (thePosIndex1 / 3);
                newIndices2[count2++] = (ushort) (thePosIndex2 / 3);
                newIndices2[count2++] = (ushort) (thePosIndex3 / 3);
            }
        }
        
        // Failed to split
        if ((count1 == 0) || (count2 == 0))
            return false;
        
        // Not enough reduction in terms of extents
        if ((min2 - min1 <= 400) && (max2 - max1 <= 400))
            return false;
        
        // This is a successful split
        mesh1.numIndices = count1;
        // count1 + count2 equals the old numIndices, so both halves fit exactly inside mesh1's old
        // range. Mesh1 keeps the front part.
        for (int i = 0; i < count1; ++i)
            mesh1.indices[mesh1.startIndex + i] = newIndices1[i];

        mesh2.inUse = true;
        mesh2.optimal = false;
        mesh2.indices = mesh1.indices;
        // This must follow the update of mesh1.numIndices so that mesh2 starts right after mesh1's
        // new range.
        mesh2.startIndex = mesh1.startIndex + mesh1.numIndices;
        mesh2.numIndices = count2;
        for (int i = 0; i < count2; ++i)
            mesh2.indices[mesh2.startIndex + i] = newIndices2[i];
            
        calcBounds(mesh1);
        calcBounds(mesh2);
        Console.Write("NEW BOUNDS 1: " + mesh1.leftX + " " + mesh1.topY + " " + mesh1.rightX + " " + mesh1.bottomY + "\n");
        Console.Write("NEW BOUNDS 2: " + mesh2.leftX + " " + mesh2.topY + " " + mesh2.rightX + " " + mesh2.bottomY + "\n");
        
        return true;
    }
    
    // Try to split bigger meshes into smaller denser ones
    public bool findAndSplitMesh()
    {
        // Check for a free mesh, if none left return false and stop the optimisation
        int freeMeshIndex = -1;
        // Setting i to maxMeshes ends the loop at the first free slot.
        for (int i = 0; i < maxMeshes; ++i)
            if (!meshes[i].inUse)
            {
                freeMeshIndex = i;
                i = maxMeshes;
            }
        if (freeMeshIndex < 0)
            return false;
        
        // Find the biggest mesh that hasn't been optimised yet
        int maxMeshIndex = -1;
        float maxArea = 0;
        for (int i = 0; i < maxMeshes; ++i)
        {
            g2mesh theMesh = meshes[i];
            if (theMesh.inUse && (!theMesh.optimal))
            {
                float theArea = (theMesh.rightX - theMesh.leftX) * (theMesh.bottomY - theMesh.topY);
                // A strict comparison against a zero start means meshes with zero or negative area
                // are never chosen.
                if (theArea > maxArea)
                {
                    maxMeshIndex = i;
                    maxArea = theArea;
                }
            }
        }
        // If no mesh left to optimise, return false
        if (maxMeshIndex < 0)
            return false;
            
        // Select the two meshes we'll be manipulating
        g2mesh mesh2 = meshes[freeMeshIndex];
        g2mesh mesh1 = meshes[maxMeshIndex];
        
        float width = mesh1.rightX - mesh1.leftX;
        float height = mesh1.bottomY - mesh1.topY;
        // Try the longer dimension first and fall back to the other. A failed attempt leaves both
        // meshes unchanged.
        if (width > height)
        {
            if (splitMesh(mesh1, mesh2, 0))
                return true;
            else if (splitMesh(mesh1, mesh2, 1))
                return true;
        }
        else
        {
            if (splitMesh(mesh1, mesh2, 1))
                return true;
            else if (splitMesh(mesh1, mesh2, 0))
                return true;
        }

        // Splitting failed in both dimensions, set it to optimal so it won't be considered next time
        mesh1.optimal = true;
        // Returns true even when nothing was split. Each call either uses up a free slot or marks
        // one mesh optimal, so the loops in splitMeshes always end.
        return true;
    }
};
