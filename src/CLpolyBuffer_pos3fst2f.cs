/*
 * Gathers textured 2D quads in CPU arrays, uploads them into one VertexBuffer and draws them as
 * triangles with one texture. Calls go in this order: reset, then addQuad or addVertex plus
 * addQuadIndices, then prepareForRender to copy the arrays to the GPU buffer, then render or
 * renderColored. Nothing is flushed automatically. All drawing uses the counts left by the last
 * prepareForRender.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLpolyBuffer_pos3fst2f
{
	/// <summary>
	/// positions holds three floats per vertex and sts holds two, so vertex n starts at n*3 and
	/// n*2. Both are sized once in the constructor and never grow.
	/// </summary>
	float[]			positions;
	float[]			sts;
	ushort[]		indices;
	
	VertexBuffer	vertexBuffer;
	/// <summary>
	/// Capacity the current VertexBuffer was created with. prepareForRender compares it with the
	/// live counts to decide whether to recreate the buffer.
	/// </summary>
	int				vertexBufferNumVertices;
	int				vertexBufferNumIndices;
	
	ushort			texID;
	
	int				maxVertices;
	int				maxIndices;
	
	/// <summary>
	/// Counts of filled vertices and indices. They also serve as the write cursors, and they are
	/// the amounts uploaded and drawn.
	/// </summary>
	int				vertexNum;
	int				indexNum;
	
	public CLpolyBuffer_pos3fst2f(int _maxVertices, int _maxIndices, ushort _texID)
	{
		texID			= _texID;
		maxVertices		= _maxVertices;
		maxIndices		= _maxIndices;

		positions		= new float[maxVertices * 3];
		sts				= new float[maxVertices * 2];
		indices			= new ushort[maxIndices];

		reset();
	}
	
	/// <summary>
	/// Only rewinds the counters. Old data stays in the arrays until new adds overwrite it, and the
	/// VertexBuffer is kept for reuse.
	/// </summary>
	public void reset()
	{
		vertexNum		= 0;
		indexNum		= 0;
	}
	
	public ushort getTexID()
	{
		return texID;
	}
	
	public void setTexID(ushort _texID)
	{
		texID = _texID;
	}
	
	public void addVertex(float x, float y, float s, float t)
	{
		// Once maxVertices is reached, further vertices are dropped silently.
		if (vertexNum < maxVertices)
		{
			positions[((vertexNum) * 3)]		= x;
			positions[((vertexNum) * 3)+1]	= y;
			// Every vertex gets the same fixed depth of -5000, so only x and y vary.
			positions[((vertexNum) * 3)+2]	= -5000f;

			sts[((vertexNum) * 2)]			= s;
			sts[((vertexNum) * 2)+1]		= t;
			
			vertexNum++;
		}
	}
	
	public void addQuadIndices()
	{
		// Requires room for six more entries. With maxIndices 12, indexNum 0 and 6 pass, while 12
		// skips the quad's indices.
		if (indexNum <= maxIndices-6)		// 1 quad = 6 indices
		{
			// Indexes the last four vertices added as two triangles sharing an edge. After the
			// first quad, vertexNum is 4, giving 0,1,2 and 1,2,3; after the second quad it gives
			// 4,5,6 and 5,6,7.
			indices[indexNum++]	= (ushort)(vertexNum - 4);
			indices[indexNum++]	= (ushort)(vertexNum - 3);
			indices[indexNum++]	= (ushort)(vertexNum - 2);
			indices[indexNum++]	= (ushort)(vertexNum - 3);
			indices[indexNum++]	= (ushort)(vertexNum - 2);
			indices[indexNum++]	= (ushort)(vertexNum - 1);
	     }
	}

	/// <summary>
	/// Uses the same pattern, (i1,i2,i3) and (i2,i3,i4), but with vertex indices the caller picks.
	/// They are not checked against vertexNum.
	/// </summary>
	public void addQuadIndices(ushort i1, ushort i2, ushort i3, ushort i4)
	{
		if (indexNum <= maxIndices-6)		// 1 quad = 6 indices
		{
			indices[indexNum++]	= i1;
			indices[indexNum++]	= i2;
			indices[indexNum++]	= i3;
			indices[indexNum++]	= i2;
			indices[indexNum++]	= i3;
			indices[indexNum++]	= i4;
	     }
	}
	
	public void addQuad(float x1, float y1, float x2, float y2, float s1, float t1, float s2, float t2)
	{
		// The corner order (x1,y1), (x2,y1), (x1,y2), (x2,y2) is what addQuadIndices expects, so
		// the two triangles tile the rectangle.
		addVertex(x1, y1, s1, t1);
		addVertex(x2, y1, s2, t1);
		addVertex(x1, y2, s1, t2);
		addVertex(x2, y2, s2, t2);

		addQuadIndices();
	}

	public void prepareForRender()
	{
	   if (0 == indexNum)
	      return;
		// The GPU buffer is rebuilt only when it is missing or too small, and it is sized to the
		// current counts. For example, 8 vertices create it, 4 reuse it, and 12 recreate it.
		if ((vertexBuffer == null) || (vertexBufferNumVertices < vertexNum) || (vertexBufferNumIndices < indexNum))
		{
			vertexBufferNumVertices	= vertexNum;
			vertexBufferNumIndices	= indexNum;
			vertexBuffer = new VertexBuffer(vertexBufferNumVertices, vertexBufferNumIndices, VertexFormat.Float3, VertexFormat.Float2);
		}
		
		// Uploads only the filled part of each array: stream 0 gets positions, stream 1 gets
		// texture coordinates.
		vertexBuffer.SetVertices(0, positions, 0, 0, vertexNum);
		vertexBuffer.SetVertices(1, sts, 0, 0, vertexNum);
		vertexBuffer.SetIndices(indices, 0, 0, indexNum);
	}

	public void render(Matrix4 matrix)
	{
	   // Draws indexNum index entries from the buffer filled by the last prepareForRender.
	   if (0 == indexNum)
	      return;
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(matrix);
		CLtextureManager.selectTexture(texID);

		// Bind the vertex buffer to the graphics context
		CLglobals.graphics.SetVertexBuffer(0, vertexBuffer);

		// Draw the primitives on the screen
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, indexNum);
	}
	
	/// <summary>
	/// Works like render, but selects a shader variant that is also given one RGBA value for the
	/// whole draw.
	/// </summary>
	public void renderColored(Matrix4 matrix, int r, int g, int b, int a)
	{
	   if (0 == indexNum)
	      return;
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_COLORED);
		CLshaderManager.setMVPmatrix(matrix);
		CLshaderManager.setStaticRGBA(r, g, b, a);
		CLtextureManager.selectTexture(texID);

		// Bind the vertex buffer to the graphics context
		CLglobals.graphics.SetVertexBuffer(0, vertexBuffer);

		// Draw the primitives on the screen
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, indexNum);
	}
}
