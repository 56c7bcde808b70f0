/*
 * CLtextInstance holds one string laid out with a CLfont and drawn as textured, vertex-coloured
 * quads. setText measures the string through the font and sizes the arrays at one quad per
 * character. It lets font.setupTextInstance fill the public positions, texcoords, colors and
 * indices arrays, then copies them into a VertexBuffer. renderText binds the shader, camera
 * matrix, buffer and font texture, then draws. setPos and setScale call setupTextInstance again
 * but, unlike setText, make no SetVertices call of their own.
 */
using System;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLtextInstance
{
	/// <summary>
	/// Starting capacity of the per-line size arrays; setText replaces them with larger ones when a
	/// string has more lines.
	/// </summary>
	private const int MAX_LINES = 20;

	private CLfont font;
	private string text;
	private float x,y;
	private float scale;
	private e_horizontalJustification horizontalJustification;
	private e_verticalJustification   verticalJustification;
	private uint color;
	private float width,height;
	private int numLines;
	private float[] lineWidths, lineHeights;
	private VertexBuffer vertices;
	private int numVertices;

	public float[] positions;
	public float[] texcoords;
	public byte[] colors;
	public ushort[] indices;

	public CLtextInstance(CLfont _font, string _text, float _x, float _y, float fontSize,
				uint _color, 
				e_horizontalJustification _horizontalJustification = e_horizontalJustification.LEFTJUSTIFIED,
				e_verticalJustification   _verticalJustification = e_verticalJustification.TOPJUSTIFIED)
	{
		font = _font;
		text = null;
		vertices = null;
		x = _x;
		y = _y;
		// The font's native line height maps to the requested size; for example, fontSize 18 with
		// a line height of 36 gives scale 0.5.
		scale = fontSize / font.getLineHeight();
		horizontalJustification = _horizontalJustification;
		verticalJustification = _verticalJustification;
		color = _color;
		width = 0;
		height = 0;
		numLines = 0;
		lineWidths = new float[MAX_LINES];
		lineHeights = new float[MAX_LINES];
		numVertices = 0;
		// Called last because it needs font, scale and the line arrays set above. text was just
		// nulled, so any non-null string counts as a change; a null _text leaves the instance
		// empty.
		setText(_text);
	}

	public void free()
	{
		freeTextAndLineSizes();
		freeGLarrays();
		lineWidths = null;
		lineHeights = null;
	}

	public CLfont getFont()
	{
		return font;
	}
	public string getText()
	{
		return text;
	}
	public float getX()
	{
		return x;
	}
	public float getY()
	{
		return y;
	}
	public float getScale()
	{
		return scale;
	}
	public e_horizontalJustification getHorizontalJustification()
	{
		return horizontalJustification;
	}
	public e_verticalJustification getVerticalJustification()
	{
		return verticalJustification;
	}
	public uint getColor()
	{
		return color;
	}
	public float getWidth()
	{
		return width;
	}
	public float getHeight()
	{
		return height;
	}
	public float[] getLineWidths()
	{
		return lineWidths;
	}
	public float[] getLineHeights()
	{
		return lineHeights;
	}
	public int getNumVertices()
	{
		return numVertices;
	}

	public VertexBuffer getVertices_writable()
	{
		return vertices;
	}

	/// <summary>
	/// The public vertex arrays are cleared with the text, but lineWidths and lineHeights keep
	/// their storage for reuse.
	/// </summary>
	private void freeTextAndLineSizes()
	{
		if (text != null)
			text = null;
		// Note that ALL following elements are explicitly dependent on "text" having been set - the text array
		// is used by various functions, passed in as an argument etc etc - So, free all memory associated with
		// text at the same time!
		positions = null;
		texcoords = null;
		colors = null;
		indices = null;
	}

	private void freeGLarrays()
	{
		if (vertices!=null)
		{
			vertices.Dispose();
			vertices = null;
		}

		positions = null;
		texcoords = null;
		colors = null;
		indices = null;
		numVertices = 0;
	}

	/// <summary>
	/// Each character becomes one quad: 4 vertices and 6 indices (two triangles). For 10 characters
	/// that is 40 vertices, 60 indices, 120 position floats, 80 texcoord floats and 160 colour
	/// bytes.
	/// </summary>
	private void allocGLarrays(int numChars)
	{
		freeGLarrays();
		numVertices = numChars * 4;
		// The index count (numVertices*6)/4 equals numChars*6, and renderText draws the same
		// count.
		vertices = new VertexBuffer(numVertices, (numVertices * 6) / 4,
			VertexFormat.Float3, VertexFormat.Float2, VertexFormat.UByte4N);

		positions = new float[numVertices * 3];
		texcoords = new float[numVertices * 2];
		colors = new byte[numVertices * 4];
		indices = new ushort[numChars * 6];
	}

	/// <summary>
	/// Passing delayUpdate true only stores the values, leaving the geometry as it was until a
	/// later setupTextInstance runs.
	/// </summary>
	public void setPos(float _x, float _y, bool delayUpdate)
	{
		x = _x;
		y = _y;
		if (!delayUpdate)
		{
			if (text!=null)
				font.setupTextInstance(this);
		}
	}

	public void setScale(float newScale, bool delayUpdate)
	{
		scale = newScale;
		if (!delayUpdate)
		{
			if (text!=null)
				font.setupTextInstance(this);
		}
	}

	public void setText(string _text)
	{
		// An identical string does no work. A null string clears everything and leaves numVertices
		// at 0, so renderText then draws nothing.
		if (!string.Equals(_text, text))
  		{
			freeTextAndLineSizes();
			if (_text!=null)
			{
				text = _text;

				int numChars;
				font.calcNumCharsAndLines(text, out numChars, out numLines);
				// The larger arrays are new, so earlier line sizes are not carried over.
				if (numLines > lineWidths.Length)
				{
					lineWidths = new float[numLines];
					lineHeights = new float[numLines];
				}
				// scale * getLineHeight() gives back the pixel font size the scale was derived
				// from.
				font.calcSize(text, scale * font.getLineHeight(), out width, out height, lineWidths, lineHeights);

				allocGLarrays(numChars);
				font.setupTextInstance(this);
  				
				// Streams 0, 1 and 2 must match the Float3, Float2 and UByte4N formats, in that
				// order, given in allocGLarrays.
				vertices.SetVertices(0, positions);
				vertices.SetVertices(1, texcoords);
				vertices.SetVertices(2, colors);
				vertices.SetIndices(indices);
			}
		}
	}

	public void renderText(CLcamera camera)
	{
		// Skips instances with no text or with text that was cleared.
		if (numVertices<=0)
			return;

		CLshaderManager.selectShader(CLshaderManager.e_shaderNum.SHADERNUM_TEXTURED_VTXCOLORED);
		
		CLshaderManager.setMVPmatrix(camera.getMatrix());
		
		CLglobals.graphics.SetVertexBuffer(0, vertices);
		CLtextureManager.selectTexture(font.getTexID());
		
		CLglobals.graphics.DrawArrays(DrawMode.Triangles, 0, (numVertices * 6) / 4);
	}
}
