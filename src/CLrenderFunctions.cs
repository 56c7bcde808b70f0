/*
 * Immediate-mode 2D drawing helpers for the PlayStation Mobile graphics API. Each draw method
 * writes corner or outline vertices into shared static scratch arrays and uploads them to a vertex
 * buffer. It then selects a shader through CLshaderManager, loads cam2d's matrix as the MVP matrix
 * and issues one draw call on CLglobals.graphics. Quads reuse persistent four-vertex buffers,
 * while lines, outlines, circles and indexed meshes create a temporary VertexBuffer and dispose it
 * after drawing. begin2d must set cam2d before any draw method runs and end2d clears it again; the
 * queue methods only append vertices to a caller's poly buffer and issue no draw.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;

/// <summary>
/// All members are static, so the scratch arrays and quad buffers are shared by every caller; each
/// draw method overwrites them, and their contents only mean something until the next draw call.
/// </summary>
public class CLrenderFunctions{
	
	/// <summary>
	/// Number of segments in drawCircle's outline; the scratch arrays are sized for numPoints+1
	/// vertices so the closing vertex fits, and grow with it.
	/// </summary>
	private static int numPoints = 32;
	
	/// <summary>
	/// Camera whose matrix every draw method passes to setMVPmatrix; it is null outside a
	/// begin2d/end2d pair, and any draw method called then throws a NullReferenceException on
	/// cam2d.getMatrix(). The queue methods never read it.
	/// </summary>
	public static CLcamera cam2d = null;
	
	/// <summary>
	/// Scratch vertex data: three floats (x, y, z) per vertex in positions, two (s, t) in sts and
	/// four bytes (r, g, b, a) in colors; with numPoints 32 they hold 33 vertices, of which quads
	/// use the first 4, the rectangle outline 5 and the circle all 33.
	/// </summary>
	private static float[] positions = new float[(numPoints+1) * 3]; //resused for eachshape
	private static float[] sts = new float[(numPoints+1) * 2];
	private static byte[] colors = new byte[(numPoints+1) * 4];
	
	/// <summary>
	/// Persistent four-vertex buffers for quads drawn as triangle strips, refilled on every call
	/// instead of allocated per draw; this one carries position and texture coordinates for the
	/// textured methods.
	/// </summary>
	private static VertexBuffer quadVertexBuffer_pos3fst2f = new VertexBuffer(4, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.None);
	/// <summary>
	/// Position plus normalized byte colour, used by drawTaperedLine and the untextured fill
	/// rectangles.
	/// </summary>
	private static VertexBuffer quadVertexBuffer_pos3fcol4ub = new VertexBuffer(4, VertexFormat.Float3, VertexFormat.None, VertexFormat.UByte4N);
	private static VertexBuffer quadVertexBuffer_pos3fst2fcol4ub = new VertexBuffer(4, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.UByte4N);
	
	/// <summary>
	/// Must run before any draw method; only the reference is stored, so the camera's matrix is
	/// read anew at each draw call.
	/// </summary>
	public static void begin2d(CLcamera c) {
		cam2d = c;
	}
	public static void end2d(){
		cam2d = null;
	}
	
	
	/// <summary>
	/// Draws a single segment in one RGBA colour through a temporary two-vertex buffer drawn as a
	/// line strip; r, g, b and a are cast to byte, so values outside 0 to 255 wrap to their low
	/// eight bits.
	/// </summary>
	public static void drawLine(int x1, int y1, int x2, int y2, int r, int g, int b, int a) {
		// A zero-length segment returns before any buffer is created or any state is changed.
		if (x1==x2 && y1==y2) return;
		var vb = new VertexBuffer(2, VertexFormat.Float3, VertexFormat.None, VertexFormat.UByte4N);
		
		positions[0] = x1;
		positions[1] = y1;
		// Both endpoints get the same z of -5000, the depth every vertex in this class uses.
		positions[2] = positions[5] = -5000f; 
		positions[3] = x2;
		positions[4] = y2;
		
		// The same colour goes into vertex 0 (bytes 0 to 3) and vertex 1 (bytes 4 to 7).
		colors[0] = colors[4] = (byte)r;
		colors[1] = colors[5] = (byte)g;
		colors[2] = colors[6] = (byte)b;
		colors[3] = colors[7] = (byte)a;
		
		// Only the first two vertices of the scratch arrays are uploaded; the rest keep whatever
		// earlier calls left and are ignored.
		vb.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 2);
		vb.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, 2);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		// Alpha blending is switched on and stays on after the call, so later draws that set no
		// blend state inherit it.
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, vb);
		CLglobals.graphics.DrawArrays(DrawMode.LineStrip, 0, 2);
		// The temporary buffer is disposed right after the draw call it was bound for.
		vb.Dispose();
	}
	
	/// <summary>
	/// Draws a line as a filled quad whose width changes linearly from width1 at (x1, y1) to width2
	/// at (x2, y2), using the shared colour-only quad buffer.
	/// </summary>
	public static void drawTaperedLine(float x1, float y1, float width1, float x2, float y2, float width2, int r, int g, int b, int a) {
		// Equal endpoints would also make dist zero below and the normal a division by zero, so
		// this return guards that too.
		if (x1==x2 && y1==y2) return; //nothign to do.
		
		// dist is the segment length; (nlh, nll) = (dy, -dx) / dist is the unit vector
		// perpendicular to the line, along which each end is pushed out by half its width.
		float lineLen = x2-x1;
		float lineH = y2-y1;
		float dist = FMath.Sqrt(lineLen*lineLen + lineH*lineH);
		
		//normalized dir for liner, of line
		float nlh = lineH / dist;
		float nll = -lineLen / dist;
		
		// Example: (0,0) to (10,0) with width1 4 and width2 2 gives nlh 0, nll -1, w 2 and w2 1,
		// so the corners come out as (0,2), (0,-2), (10,1), (10,-1).
		float w = width1 / 2f;
		float w2 = width2 / 2f;
		
		//left
		positions[0] = x1 - nlh * w;
		positions[1] = y1 - nll * w;
		//right
		positions[3] = x1 + nlh * w;
		positions[4] = y1 + nll * w;
		//left
		positions[6] = x2 - nlh * w2;
		positions[7] = y2 - nll * w2;
		//right
		positions[9] = x2 + nlh * w2;
		positions[10] = y2 + nll * w2;
		
		// Corner order is left-start, right-start, left-end, right-end, which the triangle strip
		// turns into triangles (0,1,2) and (1,2,3) covering the whole quad.
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		
		colors[0] = colors[4] = colors[8] = colors[12] = (byte)r;
		colors[1] = colors[5] = colors[9] = colors[13] = (byte)g;
		colors[2] = colors[6] = colors[10] = colors[14] = (byte)b;
		colors[3] = colors[7] = colors[11] = colors[15] = (byte)a;
		
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fcol4ub);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
		
	}
	
	/// <summary>
	/// Draws the outline of a w by h rectangle whose top-left corner is (x, y) before rotation,
	/// turned by angleRad radians about its centre, as a closed five-vertex line strip.
	/// </summary>
	public static void drawRotatedRectangle(int x, int y, int w, int h, float angleRad, int r, int g, int b, int a) {
		
		float hw = w/2f;
		float hh = h/2f;
		
		// The rotation pivots on the centre (cx, cy); hw and hh are the half extents.
		float cx = x + w/2f;
		float cy = y + h/2f;
		
		// (oy, ox) = (sin a, -cos a) * hh is the half-height axis pointing towards the top edge
		// and (x_axis_x, x_axis_y) = (cos a, sin a) * hw the half-width axis; each corner is the
		// centre plus or minus one of each.
		float oy = FMath.Sin(angleRad) * hh;
		float ox = -FMath.Cos(angleRad) * hh;
		
		// Example: x 0, y 0, w 10, h 4 at angle 0 gives centre (5,2), x axis (5,0) and (oy, ox)
		// (0,-2), so the corners come out as (0,0), (10,0), (10,4), (0,4), the unrotated
		// rectangle.
		float x_axis_x = FMath.Cos(angleRad) * hw;
		float x_axis_y = FMath.Sin(angleRad) * hw;
		
		//x,y
		positions[0] = cx - x_axis_x + oy;
		// The outline walks the perimeter in order, top-left, top-right, bottom-right,
		// bottom-left, unlike the filled variants, which use strip order.
		positions[1] = cy - x_axis_y + ox;
		//w,y
		positions[3] = cx + x_axis_x + oy;
		positions[4] = cy + x_axis_y + ox;
		//w,h
		positions[6] = cx + x_axis_x - oy;
		positions[7] = cy + x_axis_y - ox;
		//x,h
		positions[9] = cx - x_axis_x - oy;
		positions[10] = cy - x_axis_y - ox;
		
		//the first one is the same as first
		positions[12] = positions[0];
		positions[13] = positions[1];
		
		positions[2] = positions[5] = positions[8] = positions[11] = positions[14] = -5000f;
		
		
		colors[0] = colors[4] = colors[8] = colors[12] = colors[16] = (byte)r;
		colors[1] = colors[5] = colors[9] = colors[13] = colors[17] = (byte)g;
		colors[2] = colors[6] = colors[10] = colors[14] = colors[18] = (byte)b;
		colors[3] = colors[7] = colors[11] = colors[15] = colors[19] = (byte)a;
		
		// Five vertices do not fit the four-vertex quad buffers, so a temporary buffer is made
		// here and disposed after drawing.
		var vb = new VertexBuffer(5, VertexFormat.Float3, VertexFormat.None, VertexFormat.UByte4N);
		vb.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 5);
		vb.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, 5);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, vb);
		CLglobals.graphics.DrawArrays(DrawMode.LineStrip, 0, 5);
		vb.Dispose();
		
	}
	
	/// <summary>
	/// Unpacks rgba as 0xRRGGBBAA with red in the top byte; for example 0xFF000080 becomes r 255, g
	/// 0, b 0, a 128.
	/// </summary>
	public static void drawRotatedRectangle(int x, int y, int w, int h, float angleRad, uint rgba) {
		drawRotatedRectangle(x,y,w,h,angleRad, (int)(rgba>>24)&0xFF, (int)(rgba>>16)&0xFF, (int)(rgba>>8)&0xFF, (int)(rgba>>0)&0xFF);
	}
	
	//adopted from 2D Turtle
	public static void drawCircle(float x, float y, float radius, int r, int g, int b, int a) {
		// Draws a circle outline of numPoints segments; radii below 1 return before anything is
		// allocated or drawn.
		if (radius<1) return;
		
		// numPoints+1 vertices, because the loop's numPoints points are followed by a copy of the
		// first to close the loop.
		VertexBuffer vb = new VertexBuffer(numPoints+1, VertexFormat.Float3, VertexFormat.None, VertexFormat.UByte4N);
		
		for (int i=0; i<numPoints; i++) {
			// Point i lies at angle i*2π/numPoints; taking sin for x and cos for y puts point 0 at
			// (x, y + radius), and with 32 points each step is 11.25 degrees.
			float s = FMath.Sin(i * 2.0f*(float)Math.PI / numPoints);
			float c = FMath.Cos(i * 2.0f*(float)Math.PI / numPoints);
			positions[(i*3)+0] = x + (s * radius);
			positions[(i*3)+1] = y + (c * radius);
			positions[(i*3)+2] = -5000f;
			
			colors[(i*4)+0] = (byte)r;
			colors[(i*4)+1] = (byte)g;
			colors[(i*4)+2] = (byte)b;
			colors[(i*4)+3] = (byte)a;
		}
		
		//this obviously must be the same, else we don't see a circle :)
		positions[numPoints*3+0] = positions[0];
		positions[numPoints*3+1] = positions[1];
		positions[numPoints*3+2] = positions[2];
		colors[numPoints*4+0] = colors[0];
		colors[numPoints*4+1] = colors[1];
		colors[numPoints*4+2] = colors[2];
		colors[numPoints*4+3] = colors[3];
		
		// The closing copy sits at index numPoints, so numPoints+1 vertices are uploaded and
		// drawn.
		vb.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, numPoints+1);
		vb.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, numPoints+1);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, vb);
		CLglobals.graphics.DrawArrays(DrawMode.LineStrip, 0, numPoints+1);
		vb.Dispose();
	}
	
	/// <summary>
	/// Fills an axis-aligned rectangle with one RGBA colour through the shared colour-only quad
	/// buffer, with no allocation per call.
	/// </summary>
	public static void drawFillRectangle(int x, int y, int w, int h, int r, int g, int b, int a){
		
		// Corners go in strip order (x,y), (x+w,y), (x,y+h), (x+w,y+h): vertices 0 and 2 share x,
		// 1 and 3 share x+w, 0 and 1 share y, 2 and 3 share y+h.
		positions[0] = positions[6] = x;
		positions[3] = positions[9] = x+w;
		
		positions[1] = positions[4] = y;
		positions[7] = positions[10] = y+h;
		
		//faster
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		//faster
		colors[0] = colors[4] = colors[8] = colors[12] = (byte)r;
		colors[1] = colors[5] = colors[9] = colors[13] = (byte)g;
		colors[2] = colors[6] = colors[10] = colors[14] = (byte)b;
		colors[3] = colors[7] = colors[11] = colors[15] = (byte)a;
		
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fcol4ub);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
		
	}
	
	/// <summary>
	/// Same 0xRRGGBBAA unpacking as the rotated outline overload.
	/// </summary>
	public static void drawFillRectangle(int x, int y, int w, int h, uint rgba) {
		drawFillRectangle(x,y,w,h, (int)(rgba>>24)&0xFF, (int)(rgba>>16)&0xFF, (int)(rgba>>8)&0xFF, (int)(rgba>>0)&0xFF);
	}
	
	/// <summary>
	/// Filled counterpart of drawRotatedRectangle, using the same centre and axis vectors but
	/// emitting the corners in triangle strip order.
	/// </summary>
	public static void drawRotatedFillRectangle(int x, int y, int w, int h, float angleRad, int r, int g, int b, int a) {
		
		float hw = w/2f;
		float hh = h/2f;
		
		float cx = x + w/2f;
		float cy = y + h/2f;
		
		float oy = FMath.Sin(angleRad) * hh;
		float ox = -FMath.Cos(angleRad) * hh;
		
		float x_axis_x = FMath.Cos(angleRad) * hw;
		float x_axis_y = FMath.Sin(angleRad) * hw;
		
		//x,y
		positions[0] = cx - x_axis_x + oy;
		// Order here is top-left, top-right, bottom-left, bottom-right so the strip's two
		// triangles tile the rectangle; the outline's perimeter order would make the second
		// triangle overlap the first and leave part of the rectangle uncovered.
		positions[1] = cy - x_axis_y + ox;
		//w,y
		positions[3] = cx + x_axis_x + oy;
		positions[4] = cy + x_axis_y + ox;
		//x,h
		positions[6] = cx - x_axis_x - oy;
		positions[7] = cy - x_axis_y - ox;
		//w,h
		positions[9] = cx + x_axis_x - oy;
		positions[10] = cy + x_axis_y - ox;
		
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		
		colors[0] = colors[4] = colors[8] = colors[12] = (byte)r;
		colors[1] = colors[5] = colors[9] = colors[13] = (byte)g;
		colors[2] = colors[6] = colors[10] = colors[14] = (byte)b;
		colors[3] = colors[7] = colors[11] = colors[15] = (byte)a;
		
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fcol4ub.SetVertices(CLshaderManager.VertexAttribute.Attribute2, colors, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fcol4ub);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	public static void drawRotatedFillRectangle(int x, int y, int w, int h, float angleRad, uint rgba) {
		drawRotatedFillRectangle(x,y,w,h,angleRad, (int)(rgba>>24)&0xFF, (int)(rgba>>16)&0xFF, (int)(rgba>>8)&0xFF, (int)(rgba>>0)&0xFF);
	}
	
	
	/// <summary>
	/// Triangle list over a 5x5 vertex grid indexed row by row (index = row*5 + column): 16 cells
	/// of two triangles each, 96 indices in all. The diagonal that splits each cell differs from
	/// cell to cell, which shapes how alpha is interpolated across the grid.
	/// </summary>
	static ushort[] vignetteIndices = new ushort[] { 
		//Top-left
		0, 1, 6,		0, 5, 6,
		1, 2, 7,		1, 6, 7,
		2, 3, 7,		3, 7, 8,
		3, 4, 8,		4, 8, 9,
		//Middle
		5, 6, 11,		5, 10, 11,
		6, 7, 12,		6, 11, 12,
		7, 8, 12,		8, 12, 13,
		8, 9, 13,		9, 13, 14,
		//Bottom
		10, 11, 15,		11, 15, 16,
		11, 12, 16,		12, 16, 17,
		12, 13, 18,		12, 17, 18,
		13, 14, 19,		13, 18, 19,
		//Bottom-right
		15, 16, 20,		16, 20, 21,
		16, 17, 21,		17, 21, 22,
		17, 18, 23,		17, 22, 23,
		18, 19, 24,		18, 23, 24
	};
	
	/// <summary>
	/// Darkens the edges of a rectangle with 25 black vertices: full alpha on the outer ring, 0.6
	/// times alpha on an inner ring pulled into a rounded shape, and 0.4 times alpha at the centre,
	/// blended over what is already drawn.
	/// </summary>
	public static void drawVignette(int x, int y, int w, int h, int alpha){
		//At least the inner should be oval and the outer fit the screen.
		
		float[] p = new float[5 * 5 * 3];
		// Each vertex k sets p[3k] and p[3k+1] and only the alpha byte c[4k+3] below; z and the
		// RGB bytes are filled by the loop afterwards.
		byte[] c = new byte[5 * 5 * 4];
		
		//Top-left
		p[0] = x+w*0.0f; p[1] = y+h*0.0f; c[3] = (byte)(alpha*1.0f);
		p[3] = x+w*0.25f; p[4] = y+h*0.0f; c[7] = (byte)(alpha*1.0f);
		p[6] = x+w*0.5f; p[7] = y+h*0.0f; c[11] = (byte)(alpha*1.0f);
		p[9] = x+w*0.75f; p[10] = y+h*0.0f; c[15] = (byte)(alpha*1.0f);
		p[12] = x+w*1.0f; p[13] = y+h*0.0f; c[19] = (byte)(alpha*1.0f);
		
		p[15] = x+w*0.0f; p[16] = y+h*0.25f; c[23] = (byte)(alpha*1.0f);
		// Inner ring: its corners sit at 15% and 85% while its edge midpoints sit at 10% and 90%,
		// so the inner boundary bulges out into a rounded shape rather than a square.
		p[18] = x+w*0.15f; p[19] = y+h*0.15f; c[27] = (byte)(alpha*0.6f);
		p[21] = x+w*0.5f; p[22] = y+h*0.10f; c[31] = (byte)(alpha*0.6f);
		p[24] = x+w*0.85f; p[25] = y+h*0.15f; c[35] = (byte)(alpha*0.6f);
		p[27] = x+w*1.0f; p[28] = y+h*0.25f; c[39] = (byte)(alpha*1.0f);
		
		p[30] = x+w*0.0f; p[31] = y+h*0.5f; c[43] = (byte)(alpha*1.0f);
		p[33] = x+w*0.10f; p[34] = y+h*0.5f; c[47] = (byte)(alpha*0.6f);
		// Centre vertex; with alpha 200 the values come out as 200 on the border, 120 on the inner
		// ring and 80 here, truncated by the byte cast.
		p[36] = x+w*0.5f; p[37] = y+h*0.5f; c[51] = (byte)(alpha*0.4f);
		p[39] = x+w*0.9f; p[40] = y+h*0.5f; c[55] = (byte)(alpha*0.6f);
		p[42] = x+w*1.0f; p[43] = y+h*0.5f; c[59] = (byte)(alpha*1.0f);
		
		p[45] = x+w*0.0f; p[46] = y+h*0.75f; c[63] = (byte)(alpha*1.0f);
		p[48] = x+w*0.15f; p[49] = y+h*0.85f; c[67] = (byte)(alpha*0.6f);
		p[51] = x+w*0.5f; p[52] = y+h*0.9f; c[71] = (byte)(alpha*0.6f);
		p[54] = x+w*0.85f; p[55] = y+h*0.85f; c[75] = (byte)(alpha*0.6f);
		p[57] = x+w*1.0f; p[58] = y+h*0.75f; c[79] = (byte)(alpha*1.0f);
		
		p[60] = x+w*0.0f; p[61] = y+h*1.0f; c[83] = (byte)(alpha*1.0f);
		p[63] = x+w*0.25f; p[64] = y+h*1.0f; c[87] = (byte)(alpha*1.0f);
		p[66] = x+w*0.5f; p[67] = y+h*1.0f; c[91] = (byte)(alpha*1.0f);
		p[69] = x+w*0.75f; p[70] = y+h*1.0f; c[95] = (byte)(alpha*1.0f);
		p[72] = x+w*1.0f; p[73] = y+h*1.0f; c[99] = (byte)(alpha*1.0f);
		
		// Every vertex gets z -5000 and RGB 0, so the colour is black and only alpha varies.
		for (int i = 0; i < 5 * 5; i++) {
			p[i*3 + 2] = -5000f;
			c[i*4 + 0] = 0; c[i*4 + 1] = 0; c[i*4 + 2] = 0; 
		}
		
		// The 25 vertices and the 96 shared indices are drawn as triangles by the colour overload
		// of renderVertices, which enables alpha blending.
		renderVertices(p, c, p.Length/3,  vignetteIndices, vignetteIndices.Length);
	}
	
	/// <summary>
	/// Covers the whole screen, using the GL screen size reported by CLglobals.
	/// </summary>
	public static void drawVignette(int alpha){
		drawVignette(0, 0, CLglobals.getScreenWidth_gl(), CLglobals.getScreenHeight_gl(), alpha);
	}
	
	
	/// <summary>
	/// Inverse of drawVignette: alpha is 0 around the edge, 0.6 times alpha on an inner ring and
	/// full alpha at the centre, so the middle is darkened and the darkening fades out towards the
	/// border.
	/// </summary>
	public static void drawReverseVignette(int x, int y, int w, int h, int alpha){
		
		float[] p = new float[5 * 5 * 3];
		byte[] c = new byte[5 * 5 * 4];
		
		// The inner ring sits at a fixed inset of a quarter of the shorter side, not a fraction of
		// each side, and the four outer corner vertices are pulled in diagonally by 0.29 of that
		// inset, leaving the very corners of the area outside the mesh. Example: 960 by 544 gives
		// border 136 and borderCorner about 39.4.
		float border = FMath.Min(w, h) * 0.25f;
		float borderCorner = border * 0.29f;
		
		//corners
		p[0] = x+borderCorner; p[1] = y+borderCorner; c[3] = (byte)(alpha*0.0f);
		// The remaining outer-ring vertices stay on the edges, with columns 1 and 3 at the inset
		// from the left and right sides.
		p[3] = x+border; p[4] = y+h*0.0f; c[7] = (byte)(alpha*0.0f);
		p[6] = x+w*0.5f; p[7] = y+h*0.0f; c[11] = (byte)(alpha*0.0f);
		p[9] = x+w-border; p[10] = y+h*0.0f; c[15] = (byte)(alpha*0.0f);
		p[12] = x+w-borderCorner; p[13] = y+borderCorner; c[19] = (byte)(alpha*0.0f);
		
		p[15] = x+w*0.0f; p[16] = y+border; c[23] = (byte)(alpha*0.0f);
		p[18] = x+border; p[19] = y+border; c[27] = (byte)(alpha*0.6f);
		p[21] = x+w*0.5f; p[22] = y+border; c[31] = (byte)(alpha*0.6f);
		p[24] = x+w-border; p[25] = y+border; c[35] = (byte)(alpha*0.6f);
		p[27] = x+w*1.0f; p[28] = y+border; c[39] = (byte)(alpha*0.0f);
		
		p[30] = x+w*0.0f; p[31] = y+h*0.5f; c[43] = (byte)(alpha*0.0f);
		p[33] = x+border; p[34] = y+h*0.5f; c[47] = (byte)(alpha*0.6f);
		p[36] = x+w*0.5f; p[37] = y+h*0.5f; c[51] = (byte)(alpha*1.0f);
		p[39] = x+w-border; p[40] = y+h*0.5f; c[55] = (byte)(alpha*0.6f);
		p[42] = x+w*1.0f; p[43] = y+h*0.5f; c[59] = (byte)(alpha*0.0f);
		
		p[45] = x+w*0.0f; p[46] = y+h-border; c[63] = (byte)(alpha*0.0f);
		p[48] = x+border; p[49] = y+h-border; c[67] = (byte)(alpha*0.6f);
		p[51] = x+w*0.5f; p[52] = y+h-border; c[71] = (byte)(alpha*0.6f);
		p[54] = x+w-border; p[55] = y+h-border; c[75] = (byte)(alpha*0.6f);
		p[57] = x+w*1.0f; p[58] = y+h-border; c[79] = (byte)(alpha*0.0f);
		
		p[60] = x+borderCorner; p[61] = y+h-borderCorner; c[83] = (byte)(alpha*0.0f);
		p[63] = x+border; p[64] = y+h*1.0f; c[87] = (byte)(alpha*0.0f);
		p[66] = x+w*0.5f; p[67] = y+h*1.0f; c[91] = (byte)(alpha*0.0f);
		p[69] = x+w-border; p[70] = y+h*1.0f; c[95] = (byte)(alpha*0.0f);
		p[72] = x+w-borderCorner; p[73] = y+h-borderCorner; c[99] = (byte)(alpha*0.0f);
		
		// Same black, constant-depth fill as drawVignette.
		for (int i = 0; i < 5 * 5; i++) {
			p[i*3 + 2] = -5000f; 
			c[i*4 + 0] = 0; c[i*4 + 1] = 0; c[i*4 + 2] = 0; 
		}
		
		// Shares the index table with drawVignette, so both grids must keep the same row-major 5x5
		// vertex order.
		renderVertices(p, c, p.Length/3,  vignetteIndices, vignetteIndices.Length);
	}
	
	public static void drawReverseVignette(int alpha){
		drawReverseVignette(0, 0, CLglobals.getScreenWidth_gl(), CLglobals.getScreenHeight_gl(), alpha);
	}
	
	
	//take a set of texturecoordinates..
	public static void drawTextureRectangle(float x, float y, float w, float h, ushort texID, float s1, float t1, float s2, float t2) {
		
		// Draws an axis-aligned textured quad with the textured shader; (s1,t1) maps to (x,y) and
		// (s2,t2) to (x+w,y+h). Blend state is not set here, so whatever the last call left
		// applies.
		positions[0] = positions[6] = x;
		positions[3] = positions[9] = x+w;
		
		positions[1] = positions[4] = y;
		positions[7] = positions[10] = y+h;
		
		//faster
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		//Faster?
		sts[0] = sts[4] = s1;
		// sts holds one (s,t) pair per strip vertex: vertex 0 (s1,t1), 1 (s2,t1), 2 (s1,t2), 3
		// (s2,t2).
		sts[1] = sts[3] = t1;
		sts[2] = sts[6] = s2;
		sts[5] = sts[7] = t2;
		
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLtextureManager.selectTexture(texID);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fst2f);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	
	/// <summary>
	/// Like the plain overload, but orientation 0 to 7 chooses which corner of the texture
	/// rectangle lands on which quad vertex; 0 matches the plain overload.
	/// </summary>
	public static void drawTextureRectangle(float x, float y, float w, float h, ushort texID, float s1, float t1, float s2, float t2, int orientation) {
		
		positions[0] = positions[6] = x;
		positions[3] = positions[9] = x+w;
		
		positions[1] = positions[4] = y;
		positions[7] = positions[10] = y+h;
		
		//faster
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		// Each case writes all eight sts entries; an orientation outside 0 to 7 matches no case
		// and leaves sts as the previous call wrote it. Example: case 4 gives (s2,t1), (s1,t1),
		// (s2,t2), (s1,t2), which is case 0 with s1 and s2 swapped, a left-right mirror.
		switch (orientation){
			//TEX_ROTATED_0
			case 0:
			sts[0] = s1;
			sts[1] = t1;
			sts[2] = s2;
			sts[3] = t1;
			sts[4] = s1;
			sts[5] = t2;
			sts[6] = s2;
			sts[7] = t2;
			break;
			
			
			//TEX_ROTATED_90_CW
			case 1:
			sts[0] = s1;
			sts[1] = t2;
			sts[2] = s1;
			sts[3] = t1;
			sts[4] = s2;
			sts[5] = t2;
			sts[6] = s2;
			sts[7] = t1;
			break;
			
			//TEX_ROTATED_90_CCW
			case 2:
			sts[0] = s2;
			sts[1] = t2;
			sts[2] = s1;
			sts[3] = t2;
			sts[4] = s2;
			sts[5] = t1;
			sts[6] = s1;
			sts[7] = t1;
			break;
			
			//TEX_ROTATED_180
			case 3:
			sts[0] = s2;
			sts[1] = t1;
			sts[2] = s2;
			sts[3] = t2;
			sts[4] = s1;
			sts[5] = t1;
			sts[6] = s1;
			sts[7] = t2;
			break;
			
			//TEX_ROTATED_0_TR_FLIPPED
			case 4:
			sts[0] = s2;
			sts[1] = t1;
			sts[2] = s1;
			sts[3] = t1;
			sts[4] = s2;
			sts[5] = t2;
			sts[6] = s1;
			sts[7] = t2;
			break;
			
			//TEX_ROTATED_90_CW_TR_FLIPPED
			case 5:
			sts[0] = s2;
			sts[1] = t2;
			sts[2] = s2;
			sts[3] = t1;
			sts[4] = s1;
			sts[5] = t2;
			sts[6] = s1;
			sts[7] = t1;
			break;
			
			//TEX_ROTATED_90_CCW_TR_FLIPPED
			case 6:
			sts[0] = s1;
			sts[1] = t2;
			sts[2] = s2;
			sts[3] = t2;
			sts[4] = s1;
			sts[5] = t1;
			sts[6] = s2;
			sts[7] = t1;
			break;
			
			//TEX_ROTATED_180_TR_FLIPPED
			case 7:
			sts[0] = s1;
			sts[1] = t1;
			sts[2] = s1;
			sts[3] = t2;
			sts[4] = s2;
			sts[5] = t1;
			sts[6] = s2;
			sts[7] = t2;
			break;
		}
		
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLtextureManager.selectTexture(texID);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fst2f);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	/// <summary>
	/// Textured version of drawRotatedFillRectangle: same centre and axis construction and strip
	/// order, with the texture rectangle mapped unrotated onto the rotated quad, so the image turns
	/// with it.
	/// </summary>
	public static void drawRotatedTextureRectangle(float x, float y, float w, float h, float angleRad, ushort texID, float s1, float t1, float s2, float t2) {
		
		float hw = w/2f;
		float hh = h/2f;
		
		float cx = x + w/2f;
		float cy = y + h/2f;
		
		float oy = FMath.Sin(angleRad) * hh;
		float ox = -FMath.Cos(angleRad) * hh;
		
		float x_axis_x = FMath.Cos(angleRad) * hw;
		float x_axis_y = FMath.Sin(angleRad) * hw;
		
		//x,y
		positions[0] = cx - x_axis_x + oy;
		positions[1] = cy - x_axis_y + ox;
		//w,y
		positions[3] = cx + x_axis_x + oy;
		positions[4] = cy + x_axis_y + ox;
		//x,h
		positions[6] = cx - x_axis_x - oy;
		positions[7] = cy - x_axis_y - ox;
		//w,h
		positions[9] = cx + x_axis_x - oy;
		positions[10] = cy + x_axis_y - ox;
		
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		sts[0] = sts[4] = s1;
		sts[1] = sts[3] = t1;
		sts[2] = sts[6] = s2;
		sts[5] = sts[7] = t2;
		
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLtextureManager.selectTexture(texID);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fst2f);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	/// <summary>
	/// Same rotated corners as drawRotatedTextureRectangle, but appended to polyBuffer instead of
	/// drawn; no shader, camera or texture is touched here.
	/// </summary>
	public static void queueRotatedTextureRectangle(CLpolyBuffer_pos3fst2f polyBuffer, float x, float y, float w, float h, float angleRad, float s1, float t1, float s2, float t2) {
		// A null buffer is ignored without error.
		if (polyBuffer==null) return;
		
		float hw = w/2f;
		float hh = h/2f;
		
		float cx = x + w/2f;
		float cy = y + h/2f;
		
		float oy = FMath.Sin(angleRad) * hh;
		float ox = -FMath.Cos(angleRad) * hh;
		
		float x_axis_x = FMath.Cos(angleRad) * hw;
		float x_axis_y = FMath.Sin(angleRad) * hw;
		
		polyBuffer.addVertex(cx - x_axis_x + oy, cy - x_axis_y + ox, s1, t1);
		polyBuffer.addVertex(cx + x_axis_x + oy, cy + x_axis_y + ox, s2, t1);
		polyBuffer.addVertex(cx - x_axis_x - oy, cy - x_axis_y - ox, s1, t2);
		polyBuffer.addVertex(cx + x_axis_x - oy, cy + x_axis_y - ox, s2, t2);
		// The four vertices go in the same top-left, top-right, bottom-left, bottom-right order as
		// the strip quads, followed by addQuadIndices.
		polyBuffer.addQuadIndices();
	}
	
	/// <summary>
	/// Textured quad tinted by one colour: the TEXTURED_COLORED shader receives r, g, b, a through
	/// setStaticRGBA as a single value for the whole quad rather than per vertex.
	/// </summary>
	public static void drawColoredTextureRectangle(float x, float y, float w, float h, ushort texID, float s1, float t1, float s2, float t2, int r, int g, int b, int a) {
		
		positions[0] = positions[6] = x;
		positions[3] = positions[9] = x+w;
		
		positions[1] = positions[4] = y;
		positions[7] = positions[10] = y+h;
		
		//faster
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		//Faster?
		sts[0] = sts[4] = s1;
		sts[1] = sts[3] = t1;
		sts[2] = sts[6] = s2;
		sts[5] = sts[7] = t2;
		
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_COLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		
		CLshaderManager.setStaticRGBA(r, g, b, a);
		CLtextureManager.selectTexture(texID);
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fst2f);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	public static void drawColoredTextureRectangle(float x, float y, float w, float h, ushort texID, float s1, float t1, float s2, float t2, uint rgba) {
		drawColoredTextureRectangle(x,y,w,h,texID, s1,t1,s2,t2, (int)(rgba>>24)&0xFF, (int)(rgba>>16)&0xFF, (int)(rgba>>8)&0xFF, (int)(rgba>>0)&0xFF);
	}
	
	/// <summary>
	/// Appends one axis-aligned quad with per-vertex colour and texture coordinates to polyBuffer;
	/// only the four vertices are added, with no addQuadIndices call as in
	/// queueRotatedTextureRectangle.
	/// </summary>
	public static void queueColoredTextureRectangle(CLpolyBuffer_pos3fst2fcol4ub polyBuffer, float x, float y, float w, float h, float s1, float t1, float s2, float t2, byte r, byte g, byte b, byte a) {
		if (polyBuffer==null) return;
		
		
		polyBuffer.addVertex(          x,           y, s1, t1, r, g, b, a);
		polyBuffer.addVertex(      x + w,           y, s2, t1, r, g, b, a);
		polyBuffer.addVertex(          x,       y + h, s1, t2, r, g, b, a);
		polyBuffer.addVertex(      x + w,       y + h, s2, t2, r, g, b, a);
	}
	
	/// <summary>
	/// Same as the byte overload, but the packed rgba is passed unchanged to the buffer's own
	/// addVertex overload.
	/// </summary>
	public static void queueColoredTextureRectangle(CLpolyBuffer_pos3fst2fcol4ub polyBuffer, float x, float y, float w, float h, float s1, float t1, float s2, float t2, uint rgba) {
		if (polyBuffer==null) return;
		
		polyBuffer.addVertex(          x,           y, s1, t1, rgba);
		polyBuffer.addVertex(      x + w,           y, s2, t1, rgba);
		polyBuffer.addVertex(          x,       y + h, s1, t2, rgba);
		polyBuffer.addVertex(      x + w,       y + h, s2, t2, rgba);
	}
	
	/// <summary>
	/// Rotated quad as in drawRotatedTextureRectangle, tinted by a single colour as in
	/// drawColoredTextureRectangle.
	/// </summary>
	public static void drawRotatedColoredTextureRectangle(float x, float y, float w, float h, float angleRad, ushort texID, float s1, float t1, float s2, float t2, int r, int g, int b, int a) {
		
		float hw = w/2f;
		float hh = h/2f;
		
		float cx = x + w/2f;
		float cy = y + h/2f;
		
		float oy = FMath.Sin(angleRad) * hh;
		float ox = -FMath.Cos(angleRad) * hh;
		
		float x_axis_x = FMath.Cos(angleRad) * hw;
		float x_axis_y = FMath.Sin(angleRad) * hw;
		
		//x,y
		positions[0] = cx - x_axis_x + oy;
		positions[1] = cy - x_axis_y + ox;
		//w,y
		positions[3] = cx + x_axis_x + oy;
		positions[4] = cy + x_axis_y + ox;
		//x,h
		positions[6] = cx - x_axis_x - oy;
		positions[7] = cy - x_axis_y - ox;
		//w,h
		positions[9] = cx + x_axis_x - oy;
		positions[10] = cy + x_axis_y - ox;
		
		positions[2] = positions[5] = positions[8] = positions[11] = -5000f;
		
		
		sts[0] = sts[4] = s1;
		sts[1] = sts[3] = t1;
		sts[2] = sts[6] = s2;
		sts[5] = sts[7] = t2;
		
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Position, positions, 0, 0, 4);
		quadVertexBuffer_pos3fst2f.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts, 0, 0, 4);
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_COLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		
		CLshaderManager.setStaticRGBA(r, g, b, a);
		CLtextureManager.selectTexture(texID);
		
		CLglobals.graphics.SetVertexBuffer(0, quadVertexBuffer_pos3fst2f);
		CLglobals.graphics.DrawArrays(DrawMode.TriangleStrip, 0, 4);
	}
	
	public static void drawRotatedColoredTextureRectangle(float x, float y, float w, float h, float angleRad, ushort texID, float s1, float t1, float s2, float t2, uint rgba) {
		drawRotatedColoredTextureRectangle(x,y,w,h, angleRad, texID, s1,t1,s2,t2, (int)(rgba>>24)&0xFF, (int)(rgba>>16)&0xFF, (int)(rgba>>8)&0xFF, (int)(rgba>>0)&0xFF);
	}
	
	/// <summary>
	/// Draws an indexed triangle list from caller arrays with the textured shader, through a buffer
	/// created for numVertices vertices and numIndices indices and disposed afterwards; blend state
	/// is left as it is.
	/// </summary>
	public static void renderVertices(float[] positions, float[] sts, int numVertices, ushort[] indices, int numIndices, ushort texID){
		VertexBuffer vb = new VertexBuffer(numVertices, numIndices, VertexFormat.Float3, VertexFormat.Float2, VertexFormat.None);
		
		// SetVertices without a count uploads each array whole, so positions should hold
		// numVertices*3 floats and sts numVertices*2.
		vb.SetVertices(CLshaderManager.VertexAttribute.Position, positions);
		vb.SetVertices(CLshaderManager.VertexAttribute.Attribute1, sts);
		vb.SetIndices(indices);
		
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		
		CLtextureManager.selectTexture(texID);
		
		CLglobals.graphics.SetVertexBuffer(0, vb);
		// With indices set on the buffer, numIndices indices are read and taken three at a time as
		// triangles, so numIndices should be a multiple of 3.
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, numIndices);
		vb.Dispose();
	}
	
	/// <summary>
	/// Untextured counterpart taking four RGBA bytes per vertex, with alpha blending switched on;
	/// the vignette methods draw through it.
	/// </summary>
	public static void renderVertices(float[] positions, byte[] rgbas, int numVertices, ushort[] indices, int numIndices){
		VertexBuffer vb = new VertexBuffer(numVertices, numIndices, VertexFormat.Float3, VertexFormat.None, VertexFormat.UByte4N);
		
		vb.SetVertices(CLshaderManager.VertexAttribute.Position, positions);
		// rgbas should hold numVertices*4 bytes, since the array is uploaded whole.
		vb.SetVertices(CLshaderManager.VertexAttribute.Attribute2, rgbas);
		vb.SetIndices(indices);
		
		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_UNTEXTURED_VTXCOLORED);
		CLshaderManager.setMVPmatrix(cam2d.getMatrix());
		CLgl.enableBlend(true);
		CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
		
		CLglobals.graphics.SetVertexBuffer(0, vb);
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, numIndices);
		vb.Dispose();
	}
	
}
