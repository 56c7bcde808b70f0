/*
 * Batches quads whose vertices each carry a position, texture coordinates and a four-byte color,
 * then draws them with one texture. Each vertex is written into three parallel CPU arrays, and
 * addQuadIndices turns the last four vertices into two triangles. prepareForRender copies the
 * filled parts into a VertexBuffer that it creates or grows, and render binds and draws that
 * buffer. Calls go in the order reset, adds, prepareForRender, render. reset keeps the arrays and
 * the GPU buffer.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLpolyBuffer_pos3fst2fcol4ub
{
	float[]			positions;
	float[]			sts;
	/// <summary>
	/// Four bytes per vertex in r,g,b,a order, so vertex n starts at n*4.
	/// </summary>
	byte[]			colors;
	ushort[]		indices;

	VertexBuffer	vertexBuffer;
	/// <summary>
	/// Size of the current GPU buffer, not of the CPU arrays.
	/// </summary>
	int				vertexBufferNumVertices;
	int				vertexBufferNumIndices;

	ushort			texID;

	int				maxVertices;
	int				maxIndices;

	int				vertexNum;
	int				indexNum;
	
	public CLpolyBuffer_pos3fst2fcol4ub(int _maxVertices, int _maxIndices, ushort _texID)
	{
		texID			= _texID;
		maxVertices		= _maxVertices;
		maxIndices		= _maxIndices;

		positions		= new float[maxVertices * 3];
		sts				= new float[maxVertices * 2];
		colors			= new byte[maxVertices * 4];
		indices			= new ushort[maxIndices];

		reset();
	}
	
	public void reset()
	{
		vertexNum		= 0;
		indexNum		= 0;
	}
	
	public void addVertex(float x, float y, float s, float t, byte r, byte g, byte b, byte a)
	{
		if (vertexNum < maxVertices)
		{
			positions[((vertexNum) * 3)]		= x;
			positions[((vertexNum) * 3)+1]	= y;
			// All vertices share the fixed depth of -5000.
			positions[((vertexNum) * 3)+2]	= -5000f;

			sts[((vertexNum) * 2)]			= s;
			sts[((vertexNum) * 2)+1]		= t;
			
			colors[((vertexNum) * 4)]		= r;
			colors[((vertexNum) * 4)+1]	= g;
			colors[((vertexNum) * 4)+2]	= b;
			colors[((vertexNum) * 4)+3]	= a;
			
			vertexNum++;
		}
	}
	
	/// <summary>
	/// Takes the color packed as 0xRRGGBBAA, with red in the top byte. For example, 0xFF8000FF
	/// gives r=255, g=128, b=0, a=255. Like the other overload, it does nothing when the buffer is
	/// full.
	/// </summary>
	public void addVertex(float x, float y, float s, float t, uint rgba)
	{
		if (vertexNum < maxVertices)
		{
			positions[((vertexNum) * 3)]		= x;
			positions[((vertexNum) * 3)+1]	= y;
			positions[((vertexNum) * 3)+2]	= -5000f;

			sts[((vertexNum) * 2)]			= s;
			sts[((vertexNum) * 2)+1]		= t;
			
			colors[((vertexNum) * 4)]		= ((byte)((rgba >> 24) & 0xff));
			colors[((vertexNum) * 4)+1]	= ((byte)((rgba >> 16) & 0xff));
			colors[((vertexNum) * 4)+2]	= ((byte)((rgba >>  8) & 0xff));
			colors[((vertexNum) * 4)+3]	= ((byte)((rgba      ) & 0xff));
			
			vertexNum++;
		}
	}

	public void addQuadIndices()
	{
		// The check leaves room for the six entries of one quad. When it fails, that quad gets no
		// indices even if its vertices were stored.
		if (indexNum <= maxIndices-6)		// 1 quad = 6 indices
		{
			// Builds triangles (v-4,v-3,v-2) and (v-3,v-2,v-1) from the last four vertices. With
			// vertexNum 8 that gives 4,5,6 and 5,6,7.
			indices[indexNum++]	= (ushort)(vertexNum - 4);
			indices[indexNum++]	= (ushort)(vertexNum - 3);
			indices[indexNum++]	= (ushort)(vertexNum - 2);
			indices[indexNum++]	= (ushort)(vertexNum - 3);
			indices[indexNum++]	= (ushort)(vertexNum - 2);
			indices[indexNum++]	= (ushort)(vertexNum - 1);
		}
	}
	
	public void addQuad(float x1, float y1, float x2, float y2, float s1, float t1, float s2, float t2, byte r, byte g, byte b, byte a)
	{
		// All four corners get the same color, so the quad is flat-colored. The corners are added
		// in the order addQuadIndices expects.
		addVertex(x1, y1, s1, t1, r, g, b, a);
		addVertex(x2, y1, s2, t1, r, g, b, a);
		addVertex(x1, y2, s1, t2, r, g, b, a);
		addVertex(x2, y2, s2, t2, r, g, b, a);

		addQuadIndices();
	}
	
	public void addQuad(float x1, float y1, float x2, float y2, float s1, float t1, float s2, float t2, uint rgba)
	{
		addVertex(x1, y1, s1, t1, rgba);
		addVertex(x2, y1, s2, t1, rgba);
		addVertex(x1, y2, s1, t2, rgba);
		addVertex(x2, y2, s2, t2, rgba);

		addQuadIndices();
	}

	public void prepareForRender()
	{
	   if (0 == indexNum)
	      return;
		// The buffer is recreated only when it is absent or smaller than the current counts. A
		// smaller later batch reuses the larger buffer.
		if ((vertexBuffer == null) || (vertexBufferNumVertices < vertexNum) || (vertexBufferNumIndices < indexNum))
		{
			vertexBufferNumVertices	= vertexNum;
			vertexBufferNumIndices	= indexNum;
			
			// The third stream is declared as UByte4N, so each color byte is read as a normalized
			// value.
			vertexBuffer = new VertexBuffer(vertexBufferNumVertices, vertexBufferNumIndices, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.UByte4N);
		}
		
		vertexBuffer.SetVertices(0, positions, 0, 0, vertexNum);
		vertexBuffer.SetVertices(1, sts, 0, 0, vertexNum);
		// Stream 2 receives the colors, matching the third format in the buffer's creation.
		vertexBuffer.SetVertices(2, colors, 0, 0, vertexNum);
		vertexBuffer.SetIndices(indices, 0, 0, indexNum);
	}

	public void render(Matrix4 matrix)
	{
		// An empty batch draws nothing and selects no shader or texture.
		if (0 == indexNum)
			return;
		// This variant takes its color per vertex from stream 2 instead of one static RGBA value.
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(matrix);
		CLtextureManager.selectTexture(texID);

		// Bind the vertex buffer to the graphics context
		CLglobals.graphics.SetVertexBuffer(0, vertexBuffer);

		// Draw the primitives on the screen
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, indexNum);
	}
}
